/*
 * Searches people through a RefereeSearchControlManager bound to the form's fields, lists the
 * results in a checkable list, and on OK hands the checked people out through RefereesToAdd. The
 * search manager calls back into OnNewSearch and OnClearSearch, and both rebuild the list through
 * ShowPeople, which keeps checked rows at the top so a pick survives later searches. A person made
 * through EditPersonForm goes straight into the list as checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Finds people in the database (RefereeSearchControlManager's criteria) or makes a new one
    /// (EditPersonForm), and gives those the user checked in RefereesToAdd. People already
    /// refereeing at the tournament are greyed; checked people stay listed across searches.
    /// </summary>
    internal partial class AddRefereeForm : FTForm
    {
        private readonly AddRefereePresenter m_pres;
        private readonly RefereeSearchControlManager m_search;
        /// <summary>
        /// Filled only by butOk_Click, so it is empty while the form is open and stays empty if the
        /// form closes another way.
        /// </summary>
        private readonly List<Person> m_refsToAdd = new List<Person>();

        public AddRefereeForm(IUnitOfWork uow, Tournament t)
        {
            m_pres = new AddRefereePresenter(uow, t);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            m_search = new RefereeSearchControlManager(txtFirstName, txtLastName, txtNickName, cbWeapon, cbRatingOp, cbRating,
                cbCountry, cbDivision, cbClub, txtMemNum, butClear, butSearch, cbTop, m_pres.AuthData, m_pres);
            m_search.Init(m_pres.OnGetClubs(), m_pres.OnGetDivisions(), m_pres.OnGetCountries());
            m_search.OnNewSearch += OnNewSearch;
            m_search.OnClearSearch += OnClearSearch;
            lblStatus.Text = Strings.AddRefereeForm_ClickSearch;
        }

        /// <summary>
        /// The people chosen, once the form closed with OK.
        /// </summary>
        public IEnumerable<Person> RefereesToAdd
        {
            get { return m_refsToAdd; }
        }

        /// <summary>
        /// Runs the search synchronously on the UI thread under a wait cursor. limited comes back
        /// true when the presenter cut the results at maxResults, and the status then says so. An
        /// empty result reports no matches even though checked people may still be listed.
        /// </summary>
        private void OnNewSearch(PersonSearchCriteria psc, int maxResults)
        {
            lblStatus.Text = Strings.AddRefereeForm_Searching;
            Cursor = Cursors.WaitCursor;
            bool limited;
            IList<Person> found = m_pres.Search(psc, maxResults, out limited);
            Cursor = Cursors.Default;
            ShowPeople(found);
            if (found.Count == 0)
                lblStatus.Text = Strings.AddRefereeForm_NoMatches;
            else
                lblStatus.Text = limited ? Strings.RefereeDatabaseForm_LimitResults : "";
        }

        private void OnClearSearch()
        {
            ShowPeople(new Person[0]);
            lblStatus.Text = Strings.AddRefereeForm_ClickSearch;
        }

        /// <summary>
        /// Lists the checked people, then the people found.
        /// </summary>
        private void ShowPeople(IEnumerable<Person> found)
        {
            // Read before Clear, because clearing the items drops their checked state. Found
            // people who are already checked are skipped: if A is checked and the search returns A
            // and B, A shows once, checked, above B.
            List<Person> kept = CheckedPeople();
            lvResults.BeginUpdate();
            lvResults.Items.Clear();
            foreach (Person p in kept)
                AddItem(p, true);
            foreach (Person p in found.Where(p => !kept.Contains(p)))
                AddItem(p, false);
            lvResults.EndUpdate();
        }

        private ListViewItem AddItem(Person p, bool check)
        {
            ListViewItem item = new ListViewItem(p.LastName);
            item.Tag = p;
            item.SubItems.Add(p.FirstName);
            item.SubItems.Add(p.NickName);
            item.SubItems.Add(p.Club1 == null ? "" : p.Club1.ShortName);
            item.SubItems.Add(p.Division == null ? "" : p.Division.Abbreviation);
            item.SubItems.Add(p.Country == null ? "" : p.Country.Abbreviation);
            item.SubItems.AddRange(m_pres.GetRatingTexts(p));
            if (m_pres.IsReferee(p))
                item.ForeColor = SystemColors.GrayText;
            // A checked row goes in at the index equal to the number of rows already checked, and
            // an unchecked one goes at the end; in ShowPeople that keeps the checked people first
            // and in their old order.
            lvResults.Items.Insert(check ? CheckedPeople().Count : lvResults.Items.Count, item);
            item.Checked = check;
            return item;
        }

        private List<Person> CheckedPeople()
        {
            // Casts each checked row's Tag back to the Person that AddItem stored there.
            return lvResults.CheckedItems.Cast<ListViewItem>().Select(i => (Person)i.Tag).ToList();
        }

        private void butNewReferee_Click(object sender, EventArgs e)
        {
            long id;
            using (EditPersonForm form = new EditPersonForm(m_pres.UnitOfWork, 0, m_pres.Tournament.Authority, m_pres.Tournament))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // The id is read before the using block disposes the dialog; if the lookup
                // afterwards returns null, the list is left unchanged.
                id = form.EditedPersonID;
            }
            Person p = m_pres.GetPerson(id);
            if (p == null)
                return;
            m_search.RefreshClubList(m_pres.OnGetClubs());
            ListViewItem item = AddItem(p, true);
            item.EnsureVisible();
            lblStatus.Text = "";
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // Rebuilt from the checked rows, so only people still checked at this moment are
            // returned.
            m_refsToAdd.Clear();
            m_refsToAdd.AddRange(CheckedPeople());
            DialogResult = DialogResult.OK;
        }
    }
}
