/*
 * Lets the user choose one kind of blank form, set its options and print it. The form-kind radio
 * buttons sit directly on the form, so checking one unchecks the others. Three of them drive
 * CheckedChanged handlers that enable only the option panel of the checked kind. The Print click
 * picks the builder for the checked kind, which reads the current option controls, builds a print
 * document and hands it to PrintUtil.PrintDocument. Team, tracking, ABC and bio forms have no
 * options.
 */
using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Printing;

namespace ValneTix.UI.Forms
{
    internal partial class PrintBlankFormsForm : Form
    {
        public PrintBlankFormsForm()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            // Default state
            rbPoolScoresheet.Checked = true;
            // Setting Checked above already runs the handler wired in InitializeComponent, which
            // enables this panel. The DE and bout-slip panels must be disabled explicitly below
            // because their radio buttons stay unchecked and never raise the event.
            panelPoolOpts.Enabled = true;
            rbPoolLandscape.Checked = true;

            panelDEOpts.Enabled = false;
            // The items are boxed ints, which PrintElimTree unboxes with a plain int cast; index 2
            // selects 32.
            cbTableSize.Items.AddRange(new object[] { 8, 16, 32, 64, 128, 256 });
            cbTableSize.SelectedIndex = 2;
            // Each item is a render-parameter object that PrintElimTree casts back from
            // SelectedItem; index 1 selects the medium one.
            cbFontSize.Items.Add(new ElimTreePrinterRenderParamsSmall());
            cbFontSize.Items.Add(new ElimTreePrinterRenderParamsMedium());
            cbFontSize.Items.Add(new ElimTreePrinterRenderParamsLarge());
            cbFontSize.SelectedIndex = 1;

            // Slip type and layout sit in separate panels, so each group keeps its own checked
            // button.
            rb15Touch.Checked = true;
            rbOmarLayout.Checked = true;
            chkExpandedScores.Checked = true;
            panelBoutSlips.Enabled = false;
        }

        private void rbPoolScoresheet_CheckedChanged(object sender, EventArgs e)
        {
            panelPoolOpts.Enabled = rbPoolScoresheet.Checked;
        }

        private void rbDETable_CheckedChanged(object sender, EventArgs e)
        {
            panelDEOpts.Enabled = rbDETable.Checked;
        }

        private void rbBoutSlips_CheckedChanged(object sender, EventArgs e)
        {
            panelBoutSlips.Enabled = rbBoutSlips.Checked;
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            // The kinds are checked in a fixed order, and bio forms is the fallback when none of
            // the others is checked.
            if (rbPoolScoresheet.Checked)
            {
                PrintPoolScoresheet();
            }
            else if (rbDETable.Checked)
            {
                PrintElimTree();
            }
            else if (rbBoutSlips.Checked)
            {
                PrintBoutSlips();
            }
            else if (rbTeamMatch.Checked)
            {
                PrintTeamMatch();
            }
            else if (rbTeamTrack.Checked)
            {
                PrintTeamTrackingForm();
            }
            else if (rbAbcTeamMatch.Checked)
            {
                PrintABCMatch();
            }
            else
            {
                PrintBioForms();
            }
        }

        #region Printing

        private void PrintPoolScoresheet()
        {
            var doc = new PoolPrintDocument(new BlankPoolSheetOptions
            {
                PoolSize = (int)numPoolSize.Value,
                Landscape = rbPoolLandscape.Checked,
                TotalCols = !chkOmitTotals.Checked
            });
            // The landscape choice goes both into the sheet options and onto the document itself.
            doc.PrintLandscape = rbPoolLandscape.Checked;
            PrintUtil.PrintDocument(doc);
        }

        private void PrintElimTree()
        {
            int sz = (int)cbTableSize.SelectedItem;
            var rp = (ElimTreePrinterRenderParams)cbFontSize.SelectedItem;
            PrintUtil.PrintDocument(new ElimTreePrintDocument(sz, rp));
        }

        private void PrintBoutSlips()
        {
            ScoreSheetType type;
            // When no other slip type is checked the result is Pts15, and Omar is the default
            // layout. For example, 10-touch with the traditional layout and expanded scores
            // unchecked gives Pts10, Traditional and Collapsed.
            if (rb10Touch.Checked) type = ScoreSheetType.Pts10;
            else if (rbBest2of3.Checked) type = ScoreSheetType.Best2of3;
            else type = ScoreSheetType.Pts15;

            ScoreSheetLayoutType layout;
            if (rbTraditionalLayout.Checked) layout = ScoreSheetLayoutType.Traditional;
            else layout = ScoreSheetLayoutType.Omar;

            ScoreSheetScoreBoxType scoreBoxType = ScoreSheetScoreBoxType.Expanded;
            if (!chkExpandedScores.Checked)
                scoreBoxType = ScoreSheetScoreBoxType.Collapsed;

            PrintUtil.PrintDocument(new ElimBoutScoreSheetPrintDoc(type, layout, scoreBoxType));
        }

        private static void PrintTeamMatch()
        {
            // Not really using it -- this is a blank form
            PrintUtil.PrintDocument(new TeamMatchPrintDocument(null, null, null, ""));
        }

        private static void PrintABCMatch()
        {
            PrintUtil.PrintDocument(new ABCTeamMatchPrintDocument());
        }

        private static void PrintTeamTrackingForm()
        {
            PrintUtil.PrintDocument(new TeamTrackingPrintDocument(null, null));
        }

        private static void PrintBioForms()
        {
            PrintUtil.PrintDocument(new FencerBioPrintDocument());
        }

        #endregion


    }
}
