using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.Model.Repository;

using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

using ValneTix.Common;

namespace ValneTix.UI.Forms
{
	//This is "inner" form that matches a single person to possible AD members.
	internal partial class MatchWebPersonForm : Form
	{
		//INSTANCE VARIABLE DECLARATIONS
		private int m_curSortCol = -1;
		private ExternalPerson m_matchedPerson = null;
		private ListViewColumnSorter[] m_colSorters = new ListViewColumnSorter[10];


		/// <summary>
		/// Sorter slots are indexed by column number and must stay in the same column order as
		/// ExtPersonToItem and the designer's lvMatches columns.
		/// </summary>
		public MatchWebPersonForm(Person per, IEnumerable<ExternalPerson> matches) : base()
		{
			InitializeComponent();
			FontFixer.FixFonts(this);

			m_colSorters[0] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[0].ColumnNum = 0;
			m_colSorters[1] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[1].ColumnNum = 1;
			m_colSorters[2] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[2].ColumnNum = 2;
			m_colSorters[3] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[3].ColumnNum = 3;
			m_colSorters[4] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[4].ColumnNum = 4;
			m_colSorters[5] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[5].ColumnNum = 5;

			//For DOB, use the numeric sorter, as it just converts the string to an Int32.
			//If the date string has '/' characters, the conversion WILL fail and it will 
			//revert back to the regular string-based sorting.
			m_colSorters[6] = new ValneTix.UI.Controls.NumericListViewColumnSorter();
			m_colSorters[6].ColumnNum = 6;
			m_colSorters[7] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[7].ColumnNum = 7;
			m_colSorters[8] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[8].ColumnNum = 8;
			m_colSorters[9] = new ValneTix.UI.Controls.StringListViewColumnSorter();
			m_colSorters[9].ColumnNum = 9;

			//Add the single person we're trying to match.
            this.lvPerson.Items.Add(PersonToItem(per));

			//Add the possible AD matches.
			foreach (ExternalPerson extPer in matches)
			{
				ListViewItem lvItem = this.ExtPersonToItem(extPer);
				this.lvMatches.Items.Add(lvItem);
			}
			
			//Check the "none of the above" checkbox & then sort the list by last name.
			this.chkNoneAbove.Checked = true;
			// Recording column 2 as current means the first click on that header reverses the
			// order instead of only switching to it.
			m_curSortCol = 2;
			this.lvMatches.ListViewItemSorter = m_colSorters[2];
			this.lvMatches.Sort();
		}


		//Convert an ExternalPerson to a ListViewItem.
		private ListViewItem ExtPersonToItem(ExternalPerson extPer)
		{
			ListViewItem lvItem = new ListViewItem();
			lvItem.Tag = extPer;
			lvItem.Text = extPer.LastName;
			lvItem.SubItems.Add(extPer.Suffix);
			lvItem.SubItems.Add(extPer.FirstName);
			lvItem.SubItems.Add(extPer.MiddleName);
			lvItem.SubItems.Add(extPer.NickName);
			// An unknown gender shows as blank rather than defaulting to either letter.
			lvItem.SubItems.Add((extPer.IsMale.HasValue == false) ? "" : (extPer.IsMale.Value) ? "M" : "F");
			lvItem.SubItems.Add((extPer.BirthDate.HasValue) ? extPer.BirthDate.Value.ToShortDateString() : Strings.General_Unknown);
            // Candidates have no club value, but the blank keeps every later column aligned with
            // lvPerson and with the sorter indexes.
            lvItem.SubItems.Add("");
			if (String.IsNullOrEmpty(extPer.AuthDivAbbr))
			{
				lvItem.SubItems.Add("");
			}
			else
			{
				// With no '|', IndexOf gives -1 and Substring(0) keeps the whole string; "X|Y"
				// shows as "Y".
				Int32 idx = extPer.AuthDivAbbr.IndexOf('|');
				lvItem.SubItems.Add(extPer.AuthDivAbbr.Substring(idx + 1)); //Strip off the authorizing group.
			}
			lvItem.SubItems.Add(extPer.CountryAbbr);
			return lvItem;
		}

		//Convert a Person to a ListViewItem.
		private static ListViewItem PersonToItem(Person per)
		{
			return new ListViewItem()
			{
				Tag = per,
				Text = per.LastName,
				SubItems = {
					per.Suffix,
					per.FirstName,
					per.MiddleName, 
					per.NickName,
					(per.IsMale) ? "M" : "F",
					(per.BirthDate.HasValue) ? per.BirthDate.Value.ToShortDateString() : Strings.General_Unknown,
					(per.Club1 == null) ? "" : per.Club1.ShortName,
					(per.Division == null) ? "" : per.Division.Abbreviation,
					(per.Country == null) ? "" : per.Country.Abbreviation }
			};
		}

		//Get the person the user has selected; returns null if the user indicates
		//none of the above candidates are a valid match.
		public ExternalPerson MatchedPerson
		{
			get { return m_matchedPerson; }
		}

		private void lvMatches_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking an item has already selected it, which unchecks "none of the above",
			// so the OK logic returns that item.
			this.butOk_Click(null, null);
		}

		//Indicate a match was selected by the user. The corresponding item's ExternalPerson
		//will be accessible via the MatchedPerson property.
		private void butOk_Click(object sender, EventArgs e)
		{
			// OK with nothing selected still closes with DialogResult.OK, so callers must test
			// MatchedPerson for null rather than the dialog result.
			if (this.chkNoneAbove.Checked || this.lvMatches.SelectedItems.Count == 0)
			{
				m_matchedPerson = null;
			}
			else
			{
				m_matchedPerson = this.lvMatches.SelectedItems[0].Tag as ExternalPerson;
			}

			this.DialogResult = DialogResult.OK;
		}

		private void lvMatches_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Guards against a header index with no matching sorter.
			if (e == null || e.Column >= m_colSorters.Length)
				return;

			if (m_curSortCol == e.Column)
			{
				//Reverse the current sort direction for this column.
				if (m_colSorters[e.Column].SortOrder == SortOrder.Ascending)
				{
					m_colSorters[e.Column].SortOrder = SortOrder.Descending;
				}
				else
				{
					m_colSorters[e.Column].SortOrder = SortOrder.Ascending;
				}
				// Same column clicked again: flip its direction and re-sort in place.
				this.lvMatches.Sort();
			}
			else
			{
				//Set the column number that should be sorted; default is ascending.
				m_curSortCol = e.Column;
				// Assigning ListViewItemSorter sorts immediately, so no Sort call is needed. The
				// sorter keeps whatever direction it last had for this column.
				this.lvMatches.ListViewItemSorter = m_colSorters[e.Column];
			}
		}

		private void lvMatches_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Disable the "none of the above" option if the user selects another item.
			if (this.lvMatches.SelectedItems.Count > 0 && this.chkNoneAbove.Checked == true)
			{
				// This re-enters chkNoneAbove_CheckedChanged, whose unchecked branch sees the
				// existing selection and leaves it alone.
				this.chkNoneAbove.Checked = false;
			}
		}

		private void chkNoneAbove_CheckedChanged(object sender, EventArgs e)
		{
			//Disable the list selection if "none above" is checked (and trigger item selected above, 
			//which will uncheck the "no one above" box).  If "none of the above" isn't checked, 
			//select the first item if something isn't already selected.
			if (this.chkNoneAbove.Checked)
			{
				foreach (ListViewItem lvItem in this.lvMatches.Items)
				{
					// With MultiSelect off, the selection count drops to zero here, so the handler
					// above does not uncheck the box again.
					lvItem.Selected = false; //Calls "selected changed" above.
				}
			}
			else
			{
				// Re-checking re-enters this handler on the checked branch, which loops over no
				// items, so the box can never stay unchecked on an empty list.
				if (this.lvMatches.Items.Count == 0)
				{
					//No items to select, so force 'none of the above' to be checked.
					this.chkNoneAbove.Checked = true;
				}
				else
				{
					if (this.lvMatches.SelectedItems.Count == 0)
					{
						// The box is already unchecked, so the resulting SelectedIndexChanged
						// changes nothing.
						this.lvMatches.Items[0].Selected = true;
					}
				}
			}
		}
	}
}
