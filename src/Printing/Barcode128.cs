using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace ValneTix.UI.Printing
{
    /// <summary>
    /// Draws an id (a pool's, a bout's or a match's QuickID) as a Code 128 barcode that a scanner
    /// reads back as the id's digits: code set C (two digits a symbol), with a last odd digit in
    /// code set B; an id that is not all digits (a negative one) all in code set B. The barcode
    /// fills the box given, quiet zones included.
    /// </summary>
    internal static class Barcode128
    {
        private const int kCodeB = 100;
        private const int kStartB = 104;
        private const int kStartC = 105;
        private const int kStop = 106;
        private const int kCheckModulus = 103;

        /// <summary>
        /// The blank modules before and after the bars, as scanners need.
        /// </summary>
        private const int kQuietModules = 10;

        /// <summary>
        /// The widths, in modules, of the bars and spaces (bar first) of each symbol value; the
        /// stop symbol (106) has a closing bar of 2.
        /// </summary>
        private static readonly string[] s_patterns =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        /// <summary>
        /// Draws the id's barcode in the box at (x, y): with bHorizontal, w wide and h high (bars
        /// upright); else turned a quarter, reading downwards: h wide and w high.
        /// </summary>
        public static void DrawBarcode128(Graphics gfx, float x, float y, float h, float w, bool bHorizontal, int id)
        {
            string pattern = GetPattern(id);
            int numModules = 2 * kQuietModules;
            foreach (char c in pattern)
                numModules += c - '0';

            float module = w / numModules;
            float pos = kQuietModules * module;
            bool bBar = true;
            foreach (char c in pattern)
            {
                float len = (c - '0') * module;
                if (bBar && bHorizontal)
                    gfx.FillRectangle(Brushes.Black, x + pos, y, len, h);
                else if (bBar)
                    gfx.FillRectangle(Brushes.Black, x, y + pos, h, len);
                pos += len;
                bBar = !bBar;
            }
        }

        /// <summary>
        /// The symbol values of the id's barcode: start, data, check symbol, stop.
        /// </summary>
        private static List<int> Encode(int id)
        {
            string text = id.ToString(CultureInfo.InvariantCulture);
            List<int> values = new List<int>();
            int i = 0;
            if (text.Length >= 2 && text[0] != '-')
            {
                values.Add(kStartC);
                for (; i + 1 < text.Length; i += 2)
                    values.Add((text[i] - '0') * 10 + (text[i + 1] - '0'));
                if (i < text.Length)
                    values.Add(kCodeB);
            }
            else
            {
                values.Add(kStartB);
            }
            // Code set B gives each character its code less 32.
            for (; i < text.Length; i++)
                values.Add(text[i] - ' ');

            // The check symbol: the start value plus each symbol's value times its place, modulo 103.
            int sum = values[0];
            for (int k = 1; k < values.Count; k++)
                sum += k * values[k];
            values.Add(sum % kCheckModulus);
            values.Add(kStop);
            return values;
        }

        /// <summary>
        /// The widths, in modules, of the bars and spaces of the id's barcode, bar first.
        /// </summary>
        private static string GetPattern(int id)
        {
            StringBuilder sb = new StringBuilder();
            foreach (int v in Encode(id))
                sb.Append(s_patterns[v]);
            return sb.ToString();
        }
    }
}
