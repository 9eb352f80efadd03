/*
 * Holds the grid logic shared by person-editing tables: it copies a Person's fields into a
 * DataGridView row through a GridManager, checks name and club edits before they are committed,
 * and writes committed cell values back onto the Person. OnCellValidating runs first and returns
 * true when an edit is refused, either because validation failed or because the user cancelled the
 * similar-person dialog. OnCellValueChanged then applies the value, logs real changes to the
 * tournament when one is given, and tells the tournament about affiliation changes. Subclasses
 * supply the similar-person dialog, and m_authData decides which divisions are shown.
 */
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.UI.Properties;
using System;

namespace ValneTix.UI.Controls {
	internal abstract class PersonGridUtil {
		/// <summary>
		/// Two localized labels, male first; RefreshPersonRow writes these same labels and
		/// OnCellValueChanged compares against the male one.
		/// </summary>
		public static readonly string[] kGenderStrings = { Strings.General_Male, Strings.General_Female };

		#region Constructors
		protected PersonGridUtil(IAuthorityData authData) {
			m_authData = authData;
		}
		#endregion

		#region Public properties
		public IAuthorityData AuthData {
			get {
				return m_authData;
			}
		}
		#endregion

		#region Other public methods
		/// <summary>
		/// Returns true when either of the person's clubs is not among the combo column's items,
		/// for example a club that was added after the grid was filled; the club is passed as is
		/// even when it is null.
		/// </summary>
		public bool DoesClubColNeedUpdate(GridManager mgr, Person per) {
			if (!mgr.DoesComboColContain(GridColumnID.ClubName, per.Club1)) {
				return true;
			}

			if (!mgr.DoesComboColContain(GridColumnID.Club2Name, per.Club2)) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// AskIfDuplicate shows the returned form modally and disposes it afterwards.
		/// </summary>
		abstract protected Form GetSimilarPersonForm(IEnumerable<Person> similarPeople);
		#endregion

		#region Protected Members
		protected IAuthorityData m_authData;
		
		/// <summary>
		/// Writes every person field into the row; each abbreviation column gets the club's
		/// ShortName, or an empty string when there is no club.
		/// </summary>
		protected void RefreshPersonRow(DataGridViewRow row, GridManager mgr, Person per) {
			mgr.SetCellValue<string>(row, GridColumnID.LastName, per.LastName);
			mgr.SetCellValue<string>(row, GridColumnID.Suffix, per.Suffix);
			mgr.SetCellValue<string>(row, GridColumnID.FirstName, per.FirstName);
			mgr.SetCellValue<string>(row, GridColumnID.MiddleName, per.MiddleName);
			mgr.SetCellValue<string>(row, GridColumnID.NickName, per.NickName);
			mgr.SetCellValue<FencingClub>(row, GridColumnID.ClubName, per.Club1);
			mgr.SetCellValue<string>(row, GridColumnID.ClubAbbr, per.Club1 == null ? "" : per.Club1.ShortName);
			mgr.SetCellValue<FencingClub>(row, GridColumnID.Club2Name, per.Club2);
			mgr.SetCellValue<string>(row, GridColumnID.Club2Abbr, per.Club2 == null ? "" : per.Club2.ShortName);

			// A division is shown only when its authority abbreviation matches the current
			// authority; otherwise the cell is blanked, so divisions from another authority never
			// appear.
			if (per.Division != null && per.Division.Authority.Abbreviation == m_authData.AuthAbbr) {
				mgr.SetCellValue<Division>(row, GridColumnID.Division, per.Division);
			} else {
				mgr.SetCellValue<string>(row, GridColumnID.Division, "");
			}

			mgr.SetCellValue<Country>(row, GridColumnID.Country, per.Country);
			mgr.SetCellValue<DateTime?>(row, GridColumnID.BirthDate, per.BirthDate);
			// OnCellValueChanged maps this label back by comparing it with Strings.General_Male.
			mgr.SetCellValue<string>(row, GridColumnID.Gender, per.IsMale ? Strings.General_Male : Strings.General_Female);
		}
		#endregion

		#region OnCellValidating
		/// <summary>
		/// Returns true to refuse the edit when ValidateName or ValidateClubs throws, or when the
		/// user cancels the duplicate dialog; other columns return false. Name checks run only when
		/// the trimmed new text differs from the cell's current text, so retyping the same name
		/// shows no dialog.
		/// </summary>
		public bool OnCellValidating(HasPersonGridPresenter pres, DataGridViewCell cell, GridColumnID colNum, object formattedValue, Person per) {
			bool dupAccepted = false;
			switch (colNum) {
			case GridColumnID.LastName: {
					// Trimming before the compare makes "Smith " equal to "Smith", so the check is
					// skipped.
					string newLastName = ((string)formattedValue).Trim();
					string oldLastName = (string)cell.FormattedValue;
					if (newLastName != oldLastName) {
						try {
							// The new last name is checked together with the unchanged first name;
							// the break inside catch leaves the switch before the similar-people
							// lookup runs.
							pres.ValidateName(per.FirstName, newLastName);
						} catch (FTValidationException ex) {
							UIUtil.ShowValidationError(ex);
							dupAccepted = true;
							break;
						}

						IEnumerable<Person> samePeople = pres.GetSimilarPeople(per.FirstName, newLastName, per.NickName, per.ID);

						if (AskIfDuplicate(samePeople)) {
							dupAccepted = true;
						}
					}
					break;
				}
			case GridColumnID.FirstName: {
					string newFirstName = ((string)formattedValue).Trim();
					string oldFirstName = (string)cell.FormattedValue;
					if (newFirstName != oldFirstName) {
						try {
							pres.ValidateName(newFirstName, per.LastName);
						} catch (FTValidationException ex) {
							UIUtil.ShowValidationError(ex);
							dupAccepted = true;
							break;
						}

						IEnumerable<Person> samePeople = pres.GetSimilarPeople(newFirstName, per.LastName, per.NickName, per.ID);

						if (AskIfDuplicate(samePeople)) {
							dupAccepted = true;
						}
					}
					break;
				}
			case GridColumnID.ClubName: {
					// A non-string value becomes null, and a missing second club is passed as "",
					// so ValidateClubs always receives both slots.
					string newVal = formattedValue as string;
					try {
						pres.ValidateClubs(newVal, per.Club2 == null ? "" : per.Club2.Name);
					} catch (FTValidationException exc) {
						UIUtil.ShowValidationError(exc);
						return true;
					}
					break;
				}
			case GridColumnID.Club2Name: {
					string newVal = formattedValue as string;
					try {
						pres.ValidateClubs(per.Club1 == null ? "" : per.Club1.Name, newVal);
					} catch (FTValidationException exc) {
						UIUtil.ShowValidationError(exc);
						return true;
					}
					break;
				}
			}
			return dupAccepted;
		}
		#endregion

		#region OnCellValueChanged
		/// <summary>
		/// Text columns read FormattedValue with null turned into "", while typed columns read
		/// Value. When t is not null, each change is logged with its old and new text before the
		/// field is overwritten, because the old value is read from per. Returns false only when a
		/// club column receives the same club; every other case returns true.
		/// </summary>
		public virtual bool OnCellValueChanged(HasPersonGridPresenter pres, DataGridViewCell cell, GridManager mgr, GridColumnID colNum, Person per, FencingEvent ev, Tournament t) {
			bool affiliationChanged = false;
			switch (colNum) {
			case GridColumnID.LastName: {
					// The comparison ignores case under the current culture, so changing "smith"
					// to "Smith" updates the field but writes no log entry; the other name fields
					// behave the same way.
					var val = (cell.FormattedValue as string) ?? "";
					// if person is part of a tournament, record the change in the tournament change record log
					if (t != null && string.Compare(val, per.LastName, StringComparison.CurrentCultureIgnoreCase) != 0) {
						t.RecordPersonChange(per, PersonChangeField.LastName, per.LastName, val);
					}
					per.LastName = val;
					break;
				}
			case GridColumnID.Suffix: {
					var val = (cell.FormattedValue as string) ?? "";
					if (t != null && string.Compare(val, per.Suffix, StringComparison.CurrentCultureIgnoreCase) != 0) {
						t.RecordPersonChange(per, PersonChangeField.Suffix, per.Suffix, val);
					}
					per.Suffix = val;
					break;
				}
			case GridColumnID.FirstName: {
					var val = (cell.FormattedValue as string) ?? "";
					if (t != null && string.Compare(val, per.FirstName, StringComparison.CurrentCultureIgnoreCase) != 0) {
						t.RecordPersonChange(per, PersonChangeField.FirstName, per.FirstName, val);
					}
					per.FirstName = val;
					break;
				}
			case GridColumnID.MiddleName: {
					var val = (cell.FormattedValue as string) ?? "";
					if (t != null && string.Compare(val, per.MiddleName, StringComparison.CurrentCultureIgnoreCase) != 0) {
						t.RecordPersonChange(per, PersonChangeField.MiddleName, per.MiddleName, val);
					}
					per.MiddleName = val;
					break;
				}
			case GridColumnID.NickName: {
					var val = (cell.FormattedValue as string) ?? "";
					if (t != null && string.Compare(val, per.NickName, StringComparison.CurrentCultureIgnoreCase) != 0) {
						t.RecordPersonChange(per, PersonChangeField.NickName, per.NickName, val);
					}
					per.NickName = val;
					break;
				}
			case GridColumnID.Gender: {
					// Any value other than the male label, including null, makes the person
					// female.
					bool newIsMale = (cell.Value as string) == Strings.General_Male;
					if (t != null && newIsMale != per.IsMale) {
						t.RecordPersonChange(per, PersonChangeField.Gender, per.IsMale ? Strings.General_Male : Strings.General_Female, newIsMale ? Strings.General_Male : Strings.General_Female);
					}
					per.IsMale = (cell.Value as string) == Strings.General_Male;
					break;
				}
			case GridColumnID.BirthDate: {
					// Dates are logged as short date strings, with the Unknown label standing in
					// for null.
					DateTime? newBirthDate = cell.Value as DateTime?;
					var oldBirthDate = per.BirthDate;
					if (t != null && newBirthDate != oldBirthDate) {
						t.RecordPersonChange(per, PersonChangeField.BirthDate, per.BirthDate == null ? Strings.General_Unknown : per.BirthDate.Value.ToShortDateString(), newBirthDate == null ? Strings.General_Unknown : newBirthDate.Value.ToShortDateString());
					}
					per.BirthDate = newBirthDate;
					break;
				}
			case GridColumnID.ClubName: {
					FencingClub newClub = cell.Value as FencingClub;
					var oldClub = per.Club1;
					// When the new club equals the current one, including both being null, the
					// method returns false at once and leaves the row untouched.
					if (newClub == oldClub) {
						return false;
					} else if (t != null && newClub != oldClub) {
						t.RecordPersonChange(per, PersonChangeField.Club1, per.Club1 == null ? Strings.General_NoneParens : per.Club1.Name, newClub == null ? Strings.General_NoneParens : newClub.Name);
						// This flag is set only inside the t != null branch, so
						// ApplyPersonAffiliationChanges below is only ever reached with a
						// tournament.
						affiliationChanged = true;
					}
					per.Club1 = newClub;

					// Keeps the abbreviation cell of the same row in step with the chosen club.
					mgr.SetCellValue<string>(cell.DataGridView.Rows[cell.RowIndex], GridColumnID.ClubAbbr, newClub == null ? "" : per.Club1.ShortName);
					break;
				}
			case GridColumnID.Club2Name: {
					FencingClub newClub = cell.Value as FencingClub;
					var oldClub = per.Club2;
					if (newClub == oldClub) {
						return false;
					} else if (t != null && newClub != oldClub) {
						t.RecordPersonChange(per, PersonChangeField.Club2, per.Club2 == null ? Strings.General_NoneParens : per.Club2.Name, newClub == null ? Strings.General_NoneParens : newClub.Name);
						affiliationChanged = true;
					}
					per.Club2 = newClub;

					mgr.SetCellValue<string>(cell.DataGridView.Rows[cell.RowIndex], GridColumnID.Club2Abbr, newClub == null ? "" : per.Club2.ShortName);
					break;
				}
			case GridColumnID.Division: {
					Division newVal = cell.Value as Division;
					if (t != null && newVal != per.Division) {
						t.RecordPersonChange(per, PersonChangeField.Division, per.Division == null ? Strings.General_NoneParens : per.Division.Name, newVal == null ? Strings.General_NoneParens : newVal.Name);
						affiliationChanged = true;
					}
					per.Division = newVal;
					break;
				}
			case GridColumnID.Country: {
					Country newCountry = cell.Value as Country;
					if (t != null && newCountry != per.Country) {
						t.RecordPersonChange(per, PersonChangeField.Country, per.Country == null ? Strings.General_NoneParens : per.Country.Name, newCountry == null ? Strings.General_NoneParens : newCountry.Name);
						affiliationChanged = true;
					}
					per.Country = newCountry;
					break;
				}
			// Edits to these columns change nothing on the person, but the method still returns
			// true.
			case GridColumnID.FullName:
			case GridColumnID.ClubAbbr:
				break;
			}

			// This runs once, after the field has been assigned, so the tournament sees the new
			// club, division or country.
			if (affiliationChanged) {
				t.ApplyPersonAffiliationChanges(per);
			}

			return true;
		}
		#endregion

		#region Private Members

		/// <summary>
		/// Returns false without showing a dialog when the list is empty. Otherwise it returns true
		/// only when the dialog is closed with Cancel; any other result lets the edit through.
		/// </summary>
		private bool AskIfDuplicate(IEnumerable<Person> similarPeople) {
			if (!similarPeople.Any()) {
				return false;
			}

			Form sf = GetSimilarPersonForm(similarPeople);
			using (sf) {
				if (sf.ShowDialog() == DialogResult.Cancel) {
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
