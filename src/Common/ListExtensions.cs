using System.Collections.Generic;

namespace ValneTix.Common
{
    /// <summary>
    /// Helpers on lists.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Exchanges the items at the two indexes.
        /// </summary>
        public static void Swap<T>(this List<T> list, int i, int j)
        {
            T t = list[i];
            list[i] = list[j];
            list[j] = t;
        }
    }
}
