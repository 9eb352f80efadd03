/*
 * Gives a small elimination tree preset through IElimTreeRenderParams, sized between the tiny and
 * medium presets. Its table width (150), button size (15) and table spacing (48) are one and a
 * half times the tiny preset's. The line height of 16 is the nearest whole number to 16.5.
 */
using System.Windows.Forms;
using System.Drawing;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class ElimTreeRenderParamsSmall : IElimTreeRenderParams
    {
        /// <summary>
        /// Shows the localized "small" label when the object is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Strings.ElimTreePrinter_SizeSmall;
        }

        #region IElimTreeRenderParams Members

        public int TableWidth
        {
            get { return 150; }
        }

        /// <summary>
        /// 16 rather than 16.5, because the property returns an int.
        /// </summary>
        public int LineHeight
        {
            get { return 16; }
        }

        public int NameDrop
        {
            get { return 4; }
        }

        public int AffilNameDrop
        {
            get { return 3; }
        }

        public int ButtonWidth
        {
            get { return 15; }
        }

        public int ButtonHeight
        {
            get { return 15; }
        }

        public int ButtonGapX
        {
            get { return 2; }
        }

        /// <summary>
        /// A 1 pixel vertical gap, the same as the tiny preset, with 2 pixels horizontally.
        /// </summary>
        public int ButtonGapY
        {
            get { return 1; }
        }

        public int TableSpacingY
        {
            get { return 48; }
        }

        /// <summary>
        /// Each read requests a new 9 point font from FTFonts; nothing is cached here.
        /// </summary>
        public Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(9); }
        }

        public Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(8); }
        }

        public Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(8); }
        }

        /// <summary>
        /// At 7 points this is the smallest font in this preset.
        /// </summary>
        public Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(7); }
        }

        public int TableTitleHeight
        {
            get { return 20; }
        }

        /// <summary>
        /// The 12 point title is the same size as the medium preset's name font.
        /// </summary>
        public Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(12, false, true, false); }
        }

        public bool DrawAffilsInFirstVisibleTable
        {
            get { return false; }
        }

        #endregion
    }
}
