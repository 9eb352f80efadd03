/*
 * Lets the user settle, field by field, the differences between an internal club and its external
 * counterpart, then writes the chosen external values onto the internal club. The constructor
 * loads each SyncItemControl. Fields named in fieldsToSync show both the external and internal
 * values. All other fields show only the internal value. On OK, every field whose external side is
 * selected is copied onto the club object that was passed in. Cancel asks for confirmation before
 * it closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;

namespace ValneTix.UI.Forms
{
	internal partial class SyncClubForm : Form
	{
		//INSTANCE VARIABLES
		private FencingClub m_ftClub = null;
		private ExternalClub m_extClub = null;

		//Create the sync club form, by preloading all the possible conflict information.
		public SyncClubForm(IUnitOfWork uow, FencingClub ftClub, ExternalClub extClub, IEnumerable<ClubSyncFields> fieldsToSync)
		{
			// Both clubs are kept so that butOk_Click can later copy from m_extClub onto m_ftClub;
			// the caller's club object is edited in place.
			m_ftClub = ftClub;
			m_extClub = extClub;
			InitializeComponent();
			FontFixer.FixFonts(this);

			this.SuspendLayout();
			if (fieldsToSync.Contains(ClubSyncFields.Name))
			{
				sicName.SetItemsToSync(extClub.Name, ftClub.Name);
			}
			else
			{
				sicName.SetItemNoSync(ftClub.Name);
			}
			if (fieldsToSync.Contains(ClubSyncFields.Abbreviation))
			{
				sicAbbr.SetItemsToSync(extClub.Abbreviation, ftClub.Abbreviation);
			}
			else
			{
				sicAbbr.SetItemNoSync(ftClub.Abbreviation);
			}
			if (fieldsToSync.Contains(ClubSyncFields.MemberNum))
			{
				sicMemNum.SetItemsToSync(extClub.MemberNum, ftClub.MemberNum);
			}
			else
			{
				sicMemNum.SetItemNoSync(ftClub.MemberNum);
			}
			if (fieldsToSync.Contains(ClubSyncFields.Location))
			{
				sicLocation.SetItemsToSync(extClub.Location, ftClub.Location);
			}
			else
			{
				sicLocation.SetItemNoSync(ftClub.Location);
			}
			if (fieldsToSync.Contains(ClubSyncFields.Division))
			{
				// Division and country are matched as objects, not as text. The external
				// abbreviation is resolved through the repository, and the object found is passed
				// to the control as ExternalObj. If the lookup fails, both the name and the object
				// are null.
				Division divExt = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(uow, extClub.AuthDivAbbr);
				sicDivision.SetItemsToSync((divExt == null) ? null : divExt.Name,
					(ftClub.Division == null) ? null : ftClub.Division.Name,
					divExt);
			}
			else
			{
				sicDivision.SetItemNoSync((ftClub.Division == null) ? null : ftClub.Division.Name);
			}
			if (fieldsToSync.Contains(ClubSyncFields.Country))
			{
				Country countryExt = IoC.Resolve<ICountryRepository>().GetByAbbr(uow, extClub.CountryAbbr);
				sicCountry.SetItemsToSync((countryExt == null) ? null : countryExt.Name,
					(ftClub.Country == null) ? null : ftClub.Country.Name,
					countryExt);
			}
			else
			{
				sicCountry.SetItemNoSync((ftClub.Country == null) ? null : ftClub.Country.Name);
			}
			//Status not currently used in ValneTix, only AD.

			this.flowPanel.Height = this.sicCountry.Bottom + 4;
			// The form height is fitted to the last control plus the bottom panel, the caption and
			// the borders above and below.
			this.Height = this.flowPanel.Bottom + this.panelBottom.Height
				+ SystemInformation.CaptionHeight + SystemInformation.BorderSize.Height * 2;
			this.ResumeLayout();
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			// Only fields whose control reports the external side as selected are overwritten; the
			// rest keep their internal values.
			if (this.sicName.ExternalSelected)
				m_ftClub.Name = m_extClub.Name;
			if (this.sicAbbr.ExternalSelected)
				m_ftClub.Abbreviation = m_extClub.Abbreviation;
			if (this.sicMemNum.ExternalSelected)
				m_ftClub.MemberNum = m_extClub.MemberNum;
			if (this.sicLocation.ExternalSelected)
				m_ftClub.Location = m_extClub.Location;
			if (this.sicDivision.ExternalSelected)
				m_ftClub.Division = this.sicDivision.ExternalObj as Division;
			if (this.sicCountry.ExternalSelected)
				m_ftClub.Country = this.sicCountry.ExternalObj as Country;
			this.DialogResult = DialogResult.OK;
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			// Answering no keeps the dialog open and leaves the club unchanged.
			if (UIUtil.ShowYesNoPrompt(Properties.Strings.SyncClubForm_ConfirmCancel, Properties.Strings.General_Cancel, true))
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}
	}
}
