using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.UI.Forms;
using ValneTix.UI.Properties;
using log4net;
using ValneTix.UI.Reports;

namespace ValneTix.UI {
    /// <summary>
    /// Utilties for the UI.
    /// </summary>
    static class UIUtil {
        /// <summary>
        /// Show an message box with an information icon.
        /// </summary>
        /// <param name="msg">The text to display in the message box.</param>
        /// <param name="caption">The text to display in the title bar of the box.</param>
        public static void ShowInfo( string msg, string caption ) {
            MessageBox.Show( msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }

        /// <summary>
        /// Show a warning message box.
        /// </summary>
        /// <param name="msg">The text to display in the message box.</param>
        public static void ShowWarning( string msg ) {
            MessageBox.Show( msg, Strings.General_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }

        /// <summary>
        /// Show a warning message box with OK and Cancel buttons.
        /// </summary>
        public static DialogResult ShowOkCancelWarning(string msg)
        {
            return MessageBox.Show(msg, Strings.General_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Show an error message box with some user-friendly text, and log a technical version 
        /// of the same message.
        /// </summary>
        /// <param name="msg">The text to display in the message box.</param>
        /// <param name="logArea">The area where the event will be logged in technical terms.</param>
        public static void ShowError( string msg, string logArea ) {
            // The dialog is modal, so the log entry is written only after the user closes it.
            MessageBox.Show( msg, Strings.General_Error, MessageBoxButtons.OK, MessageBoxIcon.Error );

            // Log as well
            ILog logger = LogManager.GetLogger( logArea );
            logger.Error( msg );
        }

        /// <summary>
        /// Show an error message box, and log a message about the event.
        /// </summary>
        /// <param name="ex">The exception that needs to be handled.</param>
        /// <param name="logArea">The area where the event will be logged in technical terms.</param>
        public static void ShowError(FTException ex, string logArea) {
            ShowError(ex.ErrorCode, logArea);
            }

        public static void ShowError( FTErrorCode errCode, string logArea ) {
            ShowError( ErrorCodeStrings.Get( errCode ), logArea );

            // If it's a "no database access" error, quit the application.
            if( FTErrorCode.CONNECTION_FAILED == errCode ) {
                Application.Exit();
                }
            }

        public static void ShowValidationError( FTValidationException ex ) {
            MessageBox.Show( ErrorCodeStrings.Get( ex.ErrorCode ), Strings.General_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }


        /// <summary>
        /// Returns true only for Yes. defaultNo makes No the button Enter selects.
        /// </summary>
        public static bool ShowYesNoPrompt(string msg, string caption, bool defaultNo) {
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;

            if( defaultNo ) {
                defButton = MessageBoxDefaultButton.Button2;
            }

            return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defButton) == DialogResult.Yes;
        }

        // Shows a yes/no/cancel question to the user, with a default answer.
        public static DialogResult ShowYesNoCancelPrompt(string msg, string caption, bool defaultNo) {
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1;

            if( defaultNo ) {
                defButton = MessageBoxDefaultButton.Button2;
                }

            // Unlike the yes/no prompt, this one shows a warning icon because the choice is
            // usually about discarding or keeping changes.
            return MessageBox.Show(msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, defButton);
            }

        public static bool ShowSaveReportDialog( bool bIncludeFFF, ref string filename ) {
            SaveFileDialog saveDlg = new SaveFileDialog();

            using( saveDlg ) {
                saveDlg.AddExtension = true;
                saveDlg.CheckPathExists = true;
                saveDlg.DefaultExt = "csv";
                saveDlg.Filter = "Comma Separated Value (*.csv)|*.csv|Excel Spreadsheet (*.xls)|*.xls|Text (*.txt)|*.txt|HTML (*.htm)|*.htm";

                if( bIncludeFFF ) {
                    // The fff filter is appended last, so it is the fifth filter index.
                    saveDlg.Filter = saveDlg.Filter + "|Fencing File Format (*.fff)|*.fff";
                    }

                // Filter indexes start at 1; 0 is treated as the first filter, csv.
                saveDlg.FilterIndex = 0;
                saveDlg.RestoreDirectory = true;
                saveDlg.OverwritePrompt = true;
                saveDlg.Title = Strings.UIUtil_SaveFile;
                saveDlg.FileName = filename;
                saveDlg.ValidateNames = true;

                if( DialogResult.Cancel == saveDlg.ShowDialog() ) {
                    return false;
                    }

                // The filename is updated only on success. The ref value is left unchanged on
                // cancel, but a name of only spaces returns false after filename has already been
                // set to "".
                filename = saveDlg.FileName.Trim();

                if( "" == filename ) {
                    return false;
                    }

                return true;
                }
            }

        internal static void ShowStringListForm(string title, IEnumerable<string> strs, bool topMost, bool wordWrap) {
            StringListForm form = new StringListForm(new ReportHeader( title, null ), strs);
            form.TopMost = topMost;
            form.WordWrap = wordWrap;

            using( form ) {
                form.ShowDialog();
                }
            }

        public static DialogResult ShowStringListYesNoForm(string caption, string title, IEnumerable<string> strs, string footer, bool bAllowCancel, bool bTopmost, bool bWordwrap) {
            StringListYesNoForm form = new StringListYesNoForm(caption, title, strs, footer, bAllowCancel, bTopmost, bWordwrap);

            using (form) {
                return form.ShowDialog();
            }
        }

        // Shows a print dialog box if the appropriate UI preference is set.  Returns true if user
        // confirmed printing, or if UI preference didn't allow us to show the dialog.  Returns false
        // if user chose "cancel".
        public static bool ShowPrintDialog(PrintDocument doc) {
            // The preference skips the dialog and counts as confirmation, so printing uses the
            // document's current printer settings.
            if (UIPreferences.DontShowPrintDialog) return true;

            PrintDialog printDlg = new PrintDialog();
            printDlg.AllowPrintToFile = false;
            // The extended dialog is needed for printing to work on 64-bit Windows.
            printDlg.UseEXDialog = true;
            printDlg.Document = doc;

            using (printDlg) {
                // Any result other than Cancel counts as confirmed.
                if (printDlg.ShowDialog() == DialogResult.Cancel) return false;
                }

            return true;
            }

        // Show a print preview.
        public static void ShowPrintPreview(PrintDocument doc) {
            PrintPreviewDialog previewDlg = new PrintPreviewDialog();
            previewDlg.Document = doc;

            using (previewDlg) {
                previewDlg.ShowDialog();
                }
            }


        public static bool ShowIneligibleFencerForm(Dictionary<Person, Eligibility> badList, bool bStartingEvent, bool bIsQualifier) {
            IneligibleFencerForm form = new IneligibleFencerForm(badList, bStartingEvent, bIsQualifier);

            using (form) {
                if (form.ShowDialog() == DialogResult.OK)
                    return true;
                else
                    return false;
            }
        }

        public static bool ShowFIEChangeReportForm(FIEChangeReport report) {
            // Having no report or no changes counts as accepted, so the caller carries on without
            // showing the form.
            if (null == report || 0 == report.Changes.Length) return true;

            FIEChangeReportForm form = new FIEChangeReportForm(report);

            using (form) {
                return form.ShowDialog() == DialogResult.OK;
                }
            }
        }
    }
