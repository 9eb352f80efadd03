using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Common
{
    /// <summary>
    /// Helpers on sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        private static readonly Random s_random = new Random();

        /// <summary>
        /// The items in a random order (a new list).
        /// </summary>
        public static IEnumerable<T> Randomize<T>(this IEnumerable<T> items)
        {
            List<T> list = items.ToList();
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = s_random.Next(i + 1);
                T t = list[i];
                list[i] = list[j];
                list[j] = t;
            }
            return list;
        }
    }
}
