/*
 * Defines the middle elimination tree preset through IElimTreeRenderParams, and the other presets
 * scale from it. Its pixel values are double the tiny preset's for table width (200), line height
 * (22), button size (20) and table spacing (64). The larger presets multiply the same four values
 * by 1.5 and 2.
 */
using System.Windows.Forms;
using System.Drawing;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class ElimTreeRenderParamsMedium : IElimTreeRenderParams
    {
        /// <summary>
        /// Uses the "normal" size label, so this medium preset is shown under that name.
        /// </summary>
        public override string ToString()
        {
            return Strings.ElimTreePrinter_SizeNormal;
        }

        #region IElimTreeRenderParams Members

        public int TableWidth
        {
            get { return 200; }
        }

        public int LineHeight
        {
            get { return 22; }
        }

        public int NameDrop
        {
            get { return 6; }
        }

        public int AffilNameDrop
        {
            get { return 4; }
        }

        public int ButtonWidth
        {
            get { return 20; }
        }

        public int ButtonHeight
        {
            get { return 20; }
        }

        /// <summary>
        /// The gaps differ: 3 pixels horizontally but 2 vertically. The huge preset uses the same
        /// value for both.
        /// </summary>
        public int ButtonGapX
        {
            get { return 3; }
        }

        public int ButtonGapY
        {
            get { return 2; }
        }

        /// <summary>
        /// 64 is double the tiny preset's 32.
        /// </summary>
        public int TableSpacingY
        {
            get { return 64; }
        }

        /// <summary>
        /// FTFonts is called on every read; the 12 point size is the value the other presets scale
        /// from.
        /// </summary>
        public Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(12); }
        }

        public Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(10); }
        }

        public Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(10); }
        }

        public Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(9); }
        }

        public int TableTitleHeight
        {
            get { return 28; }
        }

        /// <summary>
        /// A 16 point title against 12 point names.
        /// </summary>
        public Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(16, false, true, false); }
        }

        public bool DrawAffilsInFirstVisibleTable
        {
            get { return false; }
        }

        #endregion
    }
}
