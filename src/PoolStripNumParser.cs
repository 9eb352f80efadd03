using System.Collections.Generic;
using System.Globalization;
using ValneTix.Common;

namespace ValneTix.UI
{
    /// <summary>
    /// Reads a list of strips as typed: strips separated by commas or spaces, and ranges of
    /// numbered strips with a common prefix ("1-4, 7, A1-A3").
    /// </summary>
    internal static class PoolStripNumParser
    {
        /// <summary>
        /// The strips in the order typed; throws FTException (TournamentBadRange: an invalid range)
        /// for a range that is not two numbers with the same prefix, low to high.
        /// </summary>
        public static IEnumerable<string> ParseStripNums(string text)
        {
            List<string> strips = new List<string>();
            foreach (string token in text.Split(new[] { ',', ' ', ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int dash = token.IndexOf('-');
                if (dash < 0)
                {
                    strips.Add(token);
                    continue;
                }
                string p1, p2;
                int n1, n2;
                if (!Split(token.Substring(0, dash), out p1, out n1) || !Split(token.Substring(dash + 1), out p2, out n2)
                    || p1 != p2 || n2 < n1)
                    throw new FTException(FTErrorCode.TournamentBadRange);
                for (int n = n1; n <= n2; n++)
                    strips.Add(p1 + n.ToString(CultureInfo.InvariantCulture));
            }
            return strips;
        }

        /// <summary>
        /// Splits "A12" into its prefix and number.
        /// </summary>
        private static bool Split(string s, out string prefix, out int num)
        {
            int i = s.Length;
            while (i > 0 && char.IsDigit(s[i - 1]))
                i--;
            prefix = s.Substring(0, i);
            num = 0;
            return i < s.Length && int.TryParse(s.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out num);
        }
    }
}
