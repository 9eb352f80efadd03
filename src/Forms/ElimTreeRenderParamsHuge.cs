/*
 * Supplies the largest fixed set of elimination tree measurements and fonts through
 * IElimTreeRenderParams, so drawing code can read sizes without knowing which preset is in use.
 * Its table width, line height and button size are four times those of the tiny preset and twice
 * those of the medium one.
 */
using System.Windows.Forms;
using System.Drawing;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class ElimTreeRenderParamsHuge : IElimTreeRenderParams
    {
        /// <summary>
        /// Returns the localized size label instead of the type name, so anywhere this object is
        /// turned into text shows the preset's name.
        /// </summary>
        public override string ToString()
        {
            return Strings.ElimTreePrinter_SizeHuge;
        }

        #region IElimTreeRenderParams Members

        public int TableWidth
        {
            get { return 400; }
        }

        /// <summary>
        /// 44 is four times the tiny preset's 11.
        /// </summary>
        public int LineHeight
        {
            get { return 44; }
        }

        public int NameDrop
        {
            get { return 12; }
        }

        public int AffilNameDrop
        {
            get { return 7; }
        }

        public int ButtonWidth
        {
            get { return 40; }
        }

        public int ButtonHeight
        {
            get { return 40; }
        }

        public int ButtonGapX
        {
            get { return 4; }
        }

        public int ButtonGapY
        {
            get { return 4; }
        }

        /// <summary>
        /// 128 here against 32 in the tiny preset, keeping the same ratio as the table width.
        /// </summary>
        public int TableSpacingY
        {
            get { return 128; }
        }

        /// <summary>
        /// Each read calls FTFonts again; no Font is held in a field of this class.
        /// </summary>
        public Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(24); }
        }

        public Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(20); }
        }

        public Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(20); }
        }

        public Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(18); }
        }

        public int TableTitleHeight
        {
            get { return 48; }
        }

        /// <summary>
        /// At 28 the title font is the largest one here, above the 24 used for names.
        /// </summary>
        public Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(28, false, true, false); }
        }

        /// <summary>
        /// False here, as in every other preset shown.
        /// </summary>
        public bool DrawAffilsInFirstVisibleTable
        {
            get { return false; }
        }

        #endregion
    }
}
