/*
 * Defines the smallest elimination tree preset through IElimTreeRenderParams. Its table width of
 * 100, line height of 11, button size of 10 and table spacing of 32 are the base values that the
 * medium, large and huge presets multiply by 2, 3 and 4. The small preset multiplies them by about
 * 1.5.
 */
using System.Windows.Forms;
using System.Drawing;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class ElimTreeRenderParamsTiny : IElimTreeRenderParams
    {
        /// <summary>
        /// Shows the localized "tiny" label when the object is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Strings.ElimTreePrinter_SizeTiny;
        }

        #region IElimTreeRenderParams Members

        public int TableWidth
        {
            get { return 100; }
        }

        /// <summary>
        /// 11 pixels per line, the smallest of the five presets.
        /// </summary>
        public int LineHeight
        {
            get { return 11; }
        }

        public int NameDrop
        {
            get { return 3; }
        }

        public int AffilNameDrop
        {
            get { return 2; }
        }

        public int ButtonWidth
        {
            get { return 10; }
        }

        public int ButtonHeight
        {
            get { return 10; }
        }

        /// <summary>
        /// The horizontal gap of 2 matches the small preset, and the vertical gap of 1 does as
        /// well.
        /// </summary>
        public int ButtonGapX
        {
            get { return 2; } 
        }

        public int ButtonGapY
        {
            get { return 1; }
        }

        public int TableSpacingY
        {
            get { return 32; }
        }

        public Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(7); }
        }

        /// <summary>
        /// The affiliation and referee fonts are both 6 points, one below the name font.
        /// </summary>
        public Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(6); }
        }

        public Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(6); }
        }

        /// <summary>
        /// Unlike the other presets, the bout number font is the same 7 points as the name font,
        /// not smaller.
        /// </summary>
        public Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(7); }
        }

        public int TableTitleHeight
        {
            get { return 14; }
        }

        /// <summary>
        /// A 10 point title over 7 point names.
        /// </summary>
        public Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(10, false, true, false); }
        }

        public bool DrawAffilsInFirstVisibleTable
        {
            get { return false; }
        }

        #endregion
    }
}
