/*
 * Edits three staff fields of a tournament: chair, staff and assigners. The labels change with the
 * tournament's authority. The fields are copied in at construction and shown on Load, and OK
 * stores the trimmed text, while Cancel leaves the original values in the properties. Print builds
 * a report from whatever is currently typed, so unsaved edits are printed too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Model.Core;
using ValneTix.UI.Printing;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    public partial class TournamentStaffForm : Form
    {
        private string m_bcChair;
        private string m_bcStaff;
        private string m_refAssigners;

        private Tournament m_tourn = null;

        public TournamentStaffForm(Tournament t)
        {
            m_tourn = t;
            InitializeComponent();
            FontFixer.FixFonts(this);

            m_bcChair = t.BoutCommitteeChair;
            m_bcStaff = t.BoutCommitteeStaff;
            m_refAssigners = t.RefereeAssigners;

            // Only these three authority abbreviations relabel the fields. Any other authority
            // keeps the labels from the resources.
            if (t.Authority.Abbreviation == "CFF")
            {
                lblBCChair.Text = Properties.Strings.TournamentStaffForm_TournamentManager;
                lblBCStaff.Text = Properties.Strings.TournamentStaffForm_TournamentStaff;
                lblRefAssigners.Text = Properties.Strings.TournamentStaffForm_HeadReferee;
            }
            else if (t.Authority.Abbreviation == "USFA" || t.Authority.Abbreviation == "NJSIAA")
            {
                lblBCChair.Text = Properties.Strings.TournamentStaffForm_BCChair;
                lblBCStaff.Text = Properties.Strings.TournamentStaffForm_BCStaff;
                lblRefAssigners.Text = Properties.Strings.TournamentStaffForm_RefereeAssigners;
            }
        }

        private void TournamentStaffForm_Load(object sender, EventArgs e)
        {
            txtChair.Text = m_bcChair;
            txtStaff.Text = m_bcStaff;
            txtAssigners.Text = m_refAssigners;
        }

        /// <summary>
        /// Each section is its label followed by the text and one blank line. The two multi-line
        /// boxes add one line per text line, and the chair box adds a single trimmed line.
        /// </summary>
        private void butPrint_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();

            lines.Add(lblBCChair.Text);
            lines.Add(txtChair.Text.Trim());
            lines.Add(string.Empty);

            lines.Add(lblBCStaff.Text);
            lines.AddRange(txtStaff.Lines);
            lines.Add(string.Empty);

            lines.Add(lblRefAssigners.Text);
            lines.AddRange(txtAssigners.Lines);
            lines.Add(string.Empty);

            // The header comes from the shared tournament report header, built with this form's
            // title.
            ReportHeader headerLines = Report.GetTournamentReportHeader(Properties.Strings.TournamentStaffForm_TournamentStaffTitle, "FE_FIE_0003", m_tourn);
            StringListPrintDocument pd = new StringListPrintDocument(headerLines, lines.ToArray(), true);
            PrintUtil.PrintDocument(pd);
        }

        /// <summary>
        /// Trims and stores all three values only on OK. The properties below expose them to the
        /// caller.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            m_bcChair = txtChair.Text.Trim();
            m_bcStaff = txtStaff.Text.Trim();
            m_refAssigners = txtAssigners.Text.Trim();

            this.DialogResult = DialogResult.OK;
        }

        public string Chair
        {
            get { return m_bcChair; }
        }

        public string Staff
        {
            get { return m_bcStaff; }
        }

        public string Assigners
        {
            get { return m_refAssigners; }
        }
    }
}
