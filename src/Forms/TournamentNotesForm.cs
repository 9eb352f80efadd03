/*
 * Edits a block of tournament notes. The text passed to the constructor fills the box on Load, and
 * OK stores the trimmed text, so Notes returns the original string if the dialog is cancelled.
 */
using System;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    internal partial class TournamentNotesForm : Form
    {
        string m_notes;

        public TournamentNotesForm(string notes)
        {
            m_notes = notes;
            InitializeComponent();
            FontFixer.FixFonts(this);
        }

        private void TournamentNotesForm_Load(object sender, EventArgs e)
        {
            txtNotes.Text = m_notes;
            // Clears the selection so the loaded text is not all highlighted.
            txtNotes.DeselectAll();
        }


        private void butOk_Click(object sender, EventArgs e)
        {
            m_notes = txtNotes.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        public string Notes { get { return m_notes; } }
    }
}
