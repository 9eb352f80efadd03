/*
 * Holds the second largest fixed preset of elimination tree sizes and fonts, exposed through
 * IElimTreeRenderParams. Its table width, line height, button size and table spacing are three
 * times the tiny preset's values: 300, 33, 30 and 96 against 100, 11, 10 and 32.
 */
using System.Windows.Forms;
using System.Drawing;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    class ElimTreeRenderParamsLarge : IElimTreeRenderParams
    {
        /// <summary>
        /// Shows the localized "large" label when the object is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Strings.ElimTreePrinter_SizeLarge;
        }

        #region IElimTreeRenderParams Members

        /// <summary>
        /// Sits between the medium preset's 200 and the huge preset's 400.
        /// </summary>
        public int TableWidth
        {
            get { return 300; }
        }

        public int LineHeight
        {
            get { return 33; }
        }

        public int NameDrop
        {
            get { return 9; }
        }

        public int AffilNameDrop
        {
            get { return 5; }
        }

        public int ButtonWidth
        {
            get { return 30; }
        }

        public int ButtonHeight
        {
            get { return 30; }
        }

        /// <summary>
        /// The horizontal and vertical gaps are both 3, while the huge preset uses 4 for each.
        /// </summary>
        public int ButtonGapX
        {
            get { return 3; }
        }

        public int ButtonGapY
        {
            get { return 3; }
        }

        public int TableSpacingY
        {
            get { return 96; }
        }

        /// <summary>
        /// Each read asks FTFonts for an 18 point sans serif font rather than returning a stored
        /// one.
        /// </summary>
        public Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(18); }
        }

        public Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(16); }
        }

        public Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(16); }
        }

        public Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(12); }
        }

        public int TableTitleHeight
        {
            get { return 36; }
        }

        /// <summary>
        /// The title font at 22 is larger than the name font at 18.
        /// </summary>
        public Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(22, false, true, false); }
        }

        public bool DrawAffilsInFirstVisibleTable
        {
            get { return false; }
        }

        #endregion
    }
}
