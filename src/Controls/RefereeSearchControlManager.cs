/*
 * Turns a set of referee search controls into a PersonSearchCriteria. The constructor fills the
 * weapon, operator and rating combos and hooks up the Enter key and the buttons; Init must then
 * fill clubs, divisions and countries, because ResetAll selects index 0 in those combos. Search
 * takes the non-empty trimmed fields, maps combo positions to a rating filter and raises
 * OnNewSearch with a result limit. Clear resets the controls and raises OnClearSearch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;
using ValneTix.Common;

namespace ValneTix.UI.Controls {
	internal class RefereeSearchControlManager {
		#region Public delegates and events
		/// <summary>
		/// Receives the built criteria and the maximum number of results.
		/// </summary>
		public delegate void UpdateSearchFunc(PersonSearchCriteria psc, int maxResults);
		public event UpdateSearchFunc OnNewSearch;

		public delegate void ClearSearchFunc();
		public event ClearSearchFunc OnClearSearch;

		#endregion

		#region Constructors
		public RefereeSearchControlManager(
				TextBox txtFirstName,
				TextBox txtLastName,
				TextBox txtNickName,
				ComboBox cbWeapon,
				ComboBox cbRatingOp,
				ComboBox cbRating,
				ComboBox cbCountry,
				ComboBox cbDivision,
				ComboBox cbClub,
				TextBox txtMemNum,
				Button butClear,
				Button butSearch,
				ComboBox cbTop,
				IAuthorityData authData,
				IRefRatingEditor pres) {

			m_authData = authData;
			m_pres = pres;

			m_txtFirstName = txtFirstName;
			m_txtLastName = txtLastName;
			m_txtNickName = txtNickName;
			m_cbWeapon = cbWeapon;
			m_cbRatingOp = cbRatingOp;
			m_cbRating = cbRating;
			m_cbCountry = cbCountry;
			m_cbDivision = cbDivision;
			m_cbClub = cbClub;
			m_txtMemNum = txtMemNum;
			m_cbTop = cbTop;

			m_cbWeapon.Items.Clear();
			// The order matters: butSearch_Click treats index 0 as any weapon, 1 as foil, 2 as
			// epee and 3 as saber.
			m_cbWeapon.Items.AddRange(new[] { Strings.RefereeSearchControlManager_AnyWeapon, Strings.General_Foil, Strings.General_Epee, Strings.General_Saber });

			m_cbRatingOp.Items.Clear();
			// Index 0 means equals, 1 means at most, and 2 means at least, which is the default
			// set by ResetAll.
			m_cbRatingOp.Items.AddRange(new[] { Strings.RefereeSearchControlManager_RatingIs, Strings.RefereeSearchControlManager_RatingIsAtMost, Strings.RefereeSearchControlManager_RatingIsAtLeast });

			m_cbRating.Items.Clear();
			// Index 0 means unrated and becomes a null Rank in the search; the factory's rank
			// strings follow it.
			m_cbRating.Items.Add(Strings.RefereeSearchControlManager_RatingUnrated);
			m_cbRating.Items.AddRange(authData.RefRatingFactory.RankStrings.ToArray());

			m_txtFirstName.KeyUp += new KeyEventHandler(TextBox_KeyUp);
			m_txtLastName.KeyUp += new KeyEventHandler(TextBox_KeyUp);
			m_txtNickName.KeyUp += new KeyEventHandler(TextBox_KeyUp);
			butClear.Click += new EventHandler(butClear_Click);
			butSearch.Click += new EventHandler(butSearch_Click);
		}
		#endregion

		#region Other public methods
		/// <summary>
		/// Country and division items are appended without clearing the lists first, each list
		/// starting with an "all" label; null entries are skipped.
		/// </summary>
		public void Init(IEnumerable<FencingClub> clubList, IEnumerable<Division> divisionList, IEnumerable<Country> countryList) {
			RefreshClubList(clubList, null);

			m_cbCountry.Items.Add(Strings.RefereeSearchControlManager_AllCountries);
			foreach (Country c in countryList) {
				if (c != null) {
					m_cbCountry.Items.Add(c);
				}
			}
			m_cbCountry.FormattingEnabled = true;
			m_cbCountry.Format += new ListControlConvertEventHandler(cbCountry_Format);

			m_cbDivision.Items.Add(Strings.RefereeSearchControlManager_AllDivisions);
			foreach (Division d in divisionList) {
				if (d != null) {
					m_cbDivision.Items.Add(d);
				}
			}
			if (m_cbDivision.Items.Count < 2) {
				// no divisions, so there's no reason for users to be able to select a division
				m_cbDivision.Enabled = false;
			}

			ResetAll();
		}

		/// <summary>
		/// A selected club is reselected after the list is rebuilt; when the "all" label is
		/// selected, the cast gives null and index 0 is chosen.
		/// </summary>
		public void RefreshClubList(IEnumerable<FencingClub> clubList) {
			var selClub = m_cbClub.SelectedItem as FencingClub;
			RefreshClubList(clubList, selClub);
		}
		#endregion

		#region Private Members
		private IAuthorityData m_authData;
		private IRefRatingEditor m_pres;

		private TextBox m_txtFirstName;
		private TextBox m_txtLastName;
		private TextBox m_txtNickName;
		private ComboBox m_cbWeapon;
		private ComboBox m_cbRatingOp;
		private ComboBox m_cbRating;
		private ComboBox m_cbCountry;
		private ComboBox m_cbDivision;
		private ComboBox m_cbClub;
		private TextBox m_txtMemNum;
		private ComboBox m_cbTop;

		/// <summary>
		/// Pressing Enter in a name box runs the same search as the Search button.
		/// </summary>
		private void TextBox_KeyUp(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				e.Handled = true;
				butSearch_Click(sender, e);
			}
		}

		/// <summary>
		/// Sets the default combination of any weapon, at least and unrated, which butSearch_Click
		/// treats as no rating filter; the result limit is set to 100.
		/// </summary>
		private void ResetAll() {
			m_txtFirstName.Text = "";
			m_txtLastName.Text = "";
			m_txtNickName.Text = "";
			m_txtMemNum.Text = "";
			m_cbWeapon.SelectedIndex = 0;
			m_cbRatingOp.SelectedIndex = 2;
			m_cbRating.SelectedIndex = 0;
			m_cbClub.SelectedIndex = 0;
			m_cbDivision.SelectedIndex = 0;
			m_cbCountry.SelectedIndex = 0;
			m_cbTop.Text = "100";
		}

		private void RefreshClubList(IEnumerable<FencingClub> clubList, FencingClub selClub) {
			m_cbClub.Items.Clear();
			m_cbClub.Items.Add(Strings.RefereeSearchControlManager_AllClubs);
			foreach (FencingClub fc in clubList) {
				if (fc != null) {
					m_cbClub.Items.Add(fc);
				}
			}
			if (selClub == null) {
				m_cbClub.SelectedIndex = 0;
			} else {
				m_cbClub.SelectedItem = selClub;
			}
		}
		#endregion

		#region Event handlers
		void butClear_Click(object sender, EventArgs e) {
			ResetAll();
			if (OnClearSearch != null) {
				OnClearSearch();
			}
		}

		/// <summary>
		/// Country items show their NameAbbr; the all-countries label has no Country, so it is left
		/// as it is.
		/// </summary>
		void cbCountry_Format(object sender, ListControlConvertEventArgs e) {
			var c = e.ListItem as Country;
			if (c != null) {
				e.Value = c.NameAbbr;
			}
		}

		void butSearch_Click(object sender, EventArgs e) {
			PersonSearchCriteria psc = new PersonSearchCriteria();
			string txt;

			txt = m_txtFirstName.Text.Trim();
			if (!string.IsNullOrEmpty(txt)) {
				psc.FirstName = txt;
			}

			txt = m_txtLastName.Text.Trim();
			if (!string.IsNullOrEmpty(txt)) {
				psc.LastName = txt;
			}

			txt = m_txtNickName.Text.Trim();
			if (!string.IsNullOrEmpty(txt)) {
				psc.NickName = txt;
			}

			// The "all" labels fail these casts and give null, which means no filter.
			psc.Country = m_cbCountry.SelectedItem as Country;
			psc.Division = m_cbDivision.SelectedItem as Division;
			psc.Club = m_cbClub.SelectedItem as FencingClub;

			txt = m_txtMemNum.Text.Trim();
			if (!string.IsNullOrEmpty(txt)) {
				psc.MemberNum = txt;
			}

			// A rating filter is added only when one of the three combos differs from its default
			// (0, 2, 0). For example, epee with at least and unrated gives Weapon Epee,
			// GreaterThanOrEqual and a null Rank.
			if (m_cbWeapon.SelectedIndex != 0 || m_cbRatingOp.SelectedIndex != 2 || m_cbRating.SelectedIndex != 0) {
				psc.RefRating = new RatingSearchCriteria();
				if (m_cbWeapon.SelectedIndex == 1) {
					psc.RefRating.Weapon = Weapon.Foil;
				} else if (m_cbWeapon.SelectedIndex == 2) {
					psc.RefRating.Weapon = Weapon.Epee;
				} else if (m_cbWeapon.SelectedIndex == 3) {
					psc.RefRating.Weapon = Weapon.Saber;
				} else {
					psc.RefRating.Weapon = null;
				}

				if (m_cbRatingOp.SelectedIndex == 0) {
					psc.RefRating.Operation = SearchCompareOp.Equals;
				} else if (m_cbRatingOp.SelectedIndex == 1) {
					// "At most unrated" becomes an Equals match.
					if (m_cbRating.SelectedIndex == 0) {
						psc.RefRating.Operation = SearchCompareOp.Equals;
					} else {
						psc.RefRating.Operation = SearchCompareOp.LessThanOrEqual;
					}
				} else {
					psc.RefRating.Operation = SearchCompareOp.GreaterThanOrEqual;
				}

				if (m_cbRating.SelectedIndex == 0) {
					psc.RefRating.Rank = null;
				} else {
					// The text is parsed as a foil rating whatever weapon is chosen, and only its
					// Rank is kept.
					RefRating rat = m_pres.OnCreateRefRating(m_authData.RefRatingFactory, Weapon.Foil, m_cbRating.Text, m_authData.AuthAbbr);
					psc.RefRating.Rank = rat.Rank;
				}

				psc.RefRating.Authority = m_pres.OnGetAuthority(m_authData.AuthAbbr);
			}

			int numResults;
			// Text that does not parse, or parses to zero, leaves 0 here; the limit then becomes
			// 100 and is written back to the box, so "abc" searches for 100 results.
			int.TryParse(m_cbTop.Text, out numResults);
			if (numResults == 0) {
				m_cbTop.Text = "100";
				numResults = 100;
			}

			// When nothing is subscribed, the built criteria are dropped.
			if (OnNewSearch != null) {
				OnNewSearch(psc, numResults);
			}
		}
		#endregion
	}
}
