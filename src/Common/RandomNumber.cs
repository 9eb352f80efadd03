using System;

namespace ValneTix.Common
{
    /// <summary>
    /// The program's one source of random numbers, so that numbers drawn in quick succession
    /// don't repeat (as new Random objects made in the same tick would).
    /// </summary>
    public static class RandomNumber
    {
        private static readonly Random s_random = new Random();

        /// <summary>
        /// A random number from 0 to maxValue - 1.
        /// </summary>
        public static int Next(int maxValue)
        {
            lock (s_random)
                return s_random.Next(maxValue);
        }
    }
}
