/*
 * Extends the person grid with foil, epee and saber referee rating columns, which are read and
 * written through IRefRatingEditor, always under the current authority's abbreviation. The base
 * class handles the person fields first. Rating updates and OnAcceptPersonChange run only when the
 * base reports a change. Possible duplicates are shown in a SimilarRefereeForm.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Forms;

namespace ValneTix.UI.Controls {
	internal class RefereeGridUtil : PersonGridUtil {
		public RefereeGridUtil(IAuthorityData authData) : base(authData) {
			// nothing required
		}

		#region Other methods
		/// <summary>
		/// Fills the base person columns first, then each rating cell: an empty string when there
		/// is no rating, otherwise the rating's ToString text.
		/// </summary>
		public void RefreshRefereeRow(IRefRatingEditor pres, DataGridViewRow row, GridManager mgr, Person per) {
			RefreshPersonRow(row, mgr, per);

			// now do the ratings
			RefRating rat = pres.OnGetRefRating(per, Weapon.Foil, m_authData.AuthAbbr);
			mgr.SetCellValue<string>(row, GridColumnID.FoilRefRating, rat == null ? "" : rat.ToString());

			rat = pres.OnGetRefRating(per, Weapon.Epee, m_authData.AuthAbbr);
			mgr.SetCellValue<string>(row, GridColumnID.EpeeRefRating, rat == null ? "" : rat.ToString());

			rat = pres.OnGetRefRating(per, Weapon.Saber, m_authData.AuthAbbr);
			mgr.SetCellValue<string>(row, GridColumnID.SaberRefRating, rat == null ? "" : rat.ToString());
		}
		#endregion

		#region OnCellValueChanged
		public override bool OnCellValueChanged(HasPersonGridPresenter pres, DataGridViewCell cell, GridManager mgr, GridColumnID colNum, Person per, FencingEvent ev, Tournament t) {
			// A false result from the base means a club column was set to the same club, so
			// nothing below runs, not even OnAcceptPersonChange.
			if (!base.OnCellValueChanged(pres, cell, mgr, colNum, per, ev, t)) {
				return false;
			}

			// This cast throws InvalidCastException when the presenter does not implement
			// IRefRatingEditor.
			var refPres = (IRefRatingEditor)pres;
			
			switch (colNum) {
			case GridColumnID.FoilRefRating: {
					// An empty or null cell clears this weapon's rating; any other text goes to
					// OnSetRefRating together with the authority's RefRatingFactory.
					string strVal = cell.FormattedValue as string;
					if (string.IsNullOrEmpty(strVal)) {
						refPres.OnClearRefRating(per, Weapon.Foil, m_authData.AuthAbbr);
					} else {
						refPres.OnSetRefRating(per, m_authData.RefRatingFactory, Weapon.Foil, strVal, m_authData.AuthAbbr);
					}
					break;
				}
			case GridColumnID.EpeeRefRating: {
					string strVal = cell.FormattedValue as string;
					if (string.IsNullOrEmpty(strVal)) {
						refPres.OnClearRefRating(per, Weapon.Epee, m_authData.AuthAbbr);
					} else {
						refPres.OnSetRefRating(per, m_authData.RefRatingFactory, Weapon.Epee, strVal, m_authData.AuthAbbr);
					}
					break;
				}
			case GridColumnID.SaberRefRating: {
					string strVal = cell.FormattedValue as string;
					if (string.IsNullOrEmpty(strVal)) {
						refPres.OnClearRefRating(per, Weapon.Saber, m_authData.AuthAbbr);
					} else {
						refPres.OnSetRefRating(per, m_authData.RefRatingFactory, Weapon.Saber, strVal, m_authData.AuthAbbr);
					}
					break;
				}
			}

			// Runs after every change that gets past the base check, including plain person
			// fields.
			pres.OnAcceptPersonChange(per);
			return true;
		}
		#endregion

		#region protected Methods
		protected override Form GetSimilarPersonForm(IEnumerable<Person> similarPeople) {
			return new SimilarRefereeForm(similarPeople);
		}
		#endregion
	}
}
