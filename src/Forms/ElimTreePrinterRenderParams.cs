/*
 * Describes the three page layouts offered for printing an elimination tree, as sets of sizes,
 * fonts and paging limits behind IElimTreeRenderParams. The abstract base fixes the button sizes
 * and gaps at zero and leaves every other value to the subclasses. Each subclass returns
 * constants, and its ToString supplies the text shown in the print dialog's size list. From Small
 * to Large, table width and line height grow while bouts per page drop from 16 to 8 to 4.
 */
using System.Drawing;
using System.Windows.Forms;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Subclasses supply the layout values and hold no fields, so one instance per preset can be
    /// reused.
    /// </summary>
    internal abstract class ElimTreePrinterRenderParams : IElimTreeRenderParams
    {
        public abstract int TableWidth { get; }

        public abstract int LineHeight { get; }

        public abstract int NameDrop { get; }

        public abstract int AffilNameDrop { get; }

        public abstract int TableSpacingY { get; }

        public abstract Font NameFont { get; }

        public abstract Font RefereeNameFont { get; }

        public abstract Font AffilFont { get; }

        public abstract Font BoutNumFont { get; }

        public abstract int TableTitleHeight { get; }

        public abstract Font TableTitleFont { get; }

        public abstract int TablesPerPage { get; }

        public abstract int BoutsPerPage { get; }

        public abstract bool Landscape { get; }

        public abstract bool DrawAffilsInFirstVisibleTable { get; }

        /// <summary>
        /// The four button values are zero for every preset and cannot be overridden, since they
        /// are not virtual.
        /// </summary>
        public int ButtonWidth
        {
            get { return 0; }
        }

        public int ButtonHeight
        {
            get { return 0; }
        }

        public int ButtonGapX
        {
            get { return 0; }
        }

        public int ButtonGapY
        {
            get { return 0; }
        }
    }


    /// <summary>
    /// Portrait preset with the smallest sizes and the most bouts per page.
    /// </summary>
    internal class ElimTreePrinterRenderParamsSmall : ElimTreePrinterRenderParams
    {
        public override string ToString()
        {
            return Strings.ElimTreePrinter_Portrait;
        }

        /// <summary>
        /// 150 wide, against 200 for Medium and 300 for Large.
        /// </summary>
        public override int TableWidth
        {
            get { return 150; }
        }

        public override int LineHeight
        {
            get { return 15; }
        }

        public override int NameDrop
        {
            get { return 0; }
        }

        public override int AffilNameDrop
        {
            get { return 1; }
        }

        /// <summary>
        /// Vertical space between tables: 38 here, 64 for Medium and 96 for Large.
        /// </summary>
        public override int TableSpacingY
        {
            get { return 38; }
        }

        /// <summary>
        /// Only the name font passes true as the second argument; the title font uses the
        /// four-argument form.
        /// </summary>
        public override Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(12, true); }
        }

        public override Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(8); }
        }

        public override Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(8); }
        }

        public override Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(10); }
        }

        public override int TableTitleHeight
        {
            get { return 20; }
        }

        public override Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(12, false, true, false); }
        }

        /// <summary>
        /// Returns true here, as it does in the other two presets.
        /// </summary>
        public override bool DrawAffilsInFirstVisibleTable
        {
            get { return true; }
        }

        /// <summary>
        /// 16 bouts and 4 tables per page, the highest bout count of the three presets.
        /// </summary>
        public override int BoutsPerPage
        {
            get { return 16; }
        }

        public override int TablesPerPage
        {
            get { return 4; }
        }

        /// <summary>
        /// Returns false, which makes this the only portrait preset.
        /// </summary>
        public override bool Landscape
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Landscape preset whose every size value lies between those of Small and Large.
    /// </summary>
    internal class ElimTreePrinterRenderParamsMedium : ElimTreePrinterRenderParams
    {
        public override string ToString()
        {
            return Strings.ElimTreePrinter_Landscape8;
        }

        public override int TableWidth
        {
            get { return 200; }
        }

        public override int LineHeight
        {
            get { return 21; }
        }

        /// <summary>
        /// NameDrop is 2 here, 0 for Small and 10 for Large.
        /// </summary>
        public override int NameDrop
        {
            get { return 2; }
        }

        public override int AffilNameDrop
        {
            get { return 1; }
        }

        public override int TableSpacingY
        {
            get { return 64; }
        }

        public override Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(13, true); }
        }

        public override Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(10); }
        }

        public override Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(10); }
        }

        public override Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(12); }
        }

        public override int TableTitleHeight
        {
            get { return 32; }
        }

        public override Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(18, false, true, false); }
        }

        public override bool DrawAffilsInFirstVisibleTable
        {
            get { return true; }
        }

        /// <summary>
        /// Half the bouts per page of Small, with the same 4 tables.
        /// </summary>
        public override int BoutsPerPage
        {
            get { return 8; }
        }

        public override int TablesPerPage
        {
            get { return 4; }
        }

        public override bool Landscape
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Landscape preset with the largest fonts and spacing.
    /// </summary>
    internal class ElimTreePrinterRenderParamsLarge : ElimTreePrinterRenderParams
    {
        public override string ToString()
        {
            return Strings.ElimTreePrinter_Landscape4;
        }

        public override int TableWidth
        {
            get { return 300; }
        }

        public override int LineHeight
        {
            // LineHeight of 40, almost double Medium's 21.
            get { return 40; }
        }

        public override int NameDrop
        {
            get { return 10; }
        }

        public override int AffilNameDrop
        {
            get { return 4; }
        }

        public override int TableSpacingY
        {
            get { return 96; }
        }

        public override Font NameFont
        {
            get { return FTFonts.GetSansSerifFont(22, true); }
        }

        public override Font RefereeNameFont
        {
            get { return FTFonts.GetSansSerifFont(16); }
        }

        public override Font AffilFont
        {
            get { return FTFonts.GetSansSerifFont(16); }
        }

        public override Font BoutNumFont
        {
            get { return FTFonts.GetSansSerifFont(16); }
        }

        public override int TableTitleHeight
        {
            get { return 48; }
        }

        public override Font TableTitleFont
        {
            get { return FTFonts.GetSansSerifFont(28, false, true, false); }
        }

        public override bool DrawAffilsInFirstVisibleTable
        {
            get { return true; }
        }

        /// <summary>
        /// 4 bouts and 2 tables per page, the fewest of the three presets.
        /// </summary>
        public override int BoutsPerPage
        {
            get { return 4; }
        }

        public override int TablesPerPage
        {
            get { return 2; }
        }

        public override bool Landscape
        {
            get { return true; }
        }
    }
}
