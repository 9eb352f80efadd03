/*
 * Dialog that edits a point list's name and abbreviation through an EditPointListPresenter built
 * from the caller's unit of work, tournament and list. Its OK handler validates the trimmed text,
 * commits it through the presenter and closes with DialogResult.OK, after which callers read
 * EditedPointList.
 */
using System;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Common;
using ValneTix.Model;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using ValneTix.UI.Controls;

namespace ValneTix.UI.Forms
{
    internal partial class EditPointListForm : FTForm
    {
        public EditPointListForm(IUnitOfWork existingUOW, Tournament t, PointList pl)
        {
            m_pres = new EditPointListPresenter(existingUOW, t, pl);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            // The text boxes exist only after InitializeComponent, so they are filled from the
            // presenter's list at this point.
            txtName.Text = m_pres.PointList.Name;
            txtAbbr.Text = m_pres.PointList.Abbreviation;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string abbr = txtAbbr.Text.Trim();

            // Validate edits:
            try
			{
                m_pres.ValidateName(name);
                m_pres.ValidateAbbreviation(abbr);
			}
			catch (FTValidationException ex)
			{
                // When a check fails, the dialog stays open with DialogResult unset, so nothing is
                // committed.
                UIUtil.ShowValidationError(ex);
                return;
			}

			// Save Changes:
			m_pres.OnAcceptChanges(name, abbr);
            this.DialogResult = DialogResult.OK;
        }

        #region Properties

        public PointList EditedPointList
        {
            get { return m_pres.PointList; }
        }

        #endregion

        #region Fields

        EditPointListPresenter m_pres;

        #endregion
    }
}
