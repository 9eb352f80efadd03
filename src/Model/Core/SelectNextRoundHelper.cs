namespace ValneTix.Model.Core
{
    /// <summary>
    /// The sizes of repechage and all-places-fenced tables open to a number of competitors.
    /// </summary>
    public static class SelectNextRoundHelper
    {
        /// <summary>
        /// 16 for 9 to 16 competitors, 32 for 17 to 32; 0 (none) otherwise.
        /// </summary>
        public static int GetRepechageNumAvailable(int numActive)
        {
            if (numActive >= 9 && numActive <= 16)
                return 16;
            if (numActive >= 17 && numActive <= 32)
                return 32;
            return 0;
        }

        /// <summary>
        /// The smallest table of 4, 8 or 16 that holds the competitors; 0 (none) for fewer than 3
        /// or more than 16.
        /// </summary>
        public static int GetAPFNumAvailable(int numActive)
        {
            if (numActive < 3 || numActive > 16)
                return 0;
            int size = 4;
            while (size < numActive)
                size *= 2;
            return size;
        }
    }
}
