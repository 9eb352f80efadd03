/*
 * The form holds no search logic itself. AddFencerPresenter searches the database, says whether a
 * person is already entered or eligible, and formats rating and membership text, while the form
 * arranges the ListView. Every row, whether found, kept from an earlier search or newly created,
 * goes through AddItem, which keeps checked rows at the top. With a limit of one, the list has no
 * check boxes and the selection decides; otherwise the checks decide. butOk_Click copies the
 * chosen people into m_fencersToAdd only after checking the count against the presenter's
 * MaxToAdd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Finds fencers in the people database by name, or makes a new one (EditPersonForm), and
    /// gives the ones the user checked (or, when only one may be added, selected) in
    /// FencersToAdd. Fencers already in the event are greyed and can't be checked; one selected
    /// is given, for the caller to say so. Checked fencers stay listed across searches.
    /// </summary>
    public partial class AddFencerForm : FTForm
    {
        private readonly AddFencerPresenter m_pres;
        /// <summary>
        /// Filled only by butOk_Click, which replaces its contents on each accepted click; it stays
        /// empty until then.
        /// </summary>
        private readonly List<Person> m_fencersToAdd = new List<Person>();

        /// <summary>
        /// Adds fencers to the event (or to a team of a team event). maxToAdd is the most that
        /// may be added, 0 for any number.
        /// </summary>
        public AddFencerForm(IUnitOfWork uow, FencingEvent ev, long tournID, int maxToAdd, IAuthorityData authData)
            : this(uow, ev, null, tournID, maxToAdd, authData)
        {
        }

        /// <summary>
        /// Picks fencers with no event (a point list's); their ratings and memberships are shown
        /// under the authority.
        /// </summary>
        public AddFencerForm(IUnitOfWork uow, Authority auth, long tournID, int maxToAdd, IAuthorityData authData)
            : this(uow, null, auth, tournID, maxToAdd, authData)
        {
        }

        /// <summary>
        /// The first public constructor passes a null authority, the second a null event.
        /// </summary>
        private AddFencerForm(IUnitOfWork uow, FencingEvent ev, Authority auth, long tournID, int maxToAdd, IAuthorityData authData)
        {
            m_pres = new AddFencerPresenter(uow, ev, auth, tournID, maxToAdd, authData);
            SetPresenter(m_pres);
            InitializeComponent();
            // Fonts are fixed after InitializeComponent, since FixFonts walks the controls that it
            // creates.
            FontFixer.FixFonts(this);

            // maxToAdd of 1 turns off check boxes, so the chosen fencer is the selected row;
            // MultiSelect is off in both modes, so in check-box mode a selection only highlights a
            // row.
            bool single = maxToAdd == 1;
            lvResults.CheckBoxes = !single;
            lvResults.MultiSelect = false;
            Text = single ? Strings.AddFencerForm_SelectFencer : Strings.AddFencerForm_Title;
            butOk.Text = single ? Strings.AddFencerForm_SelectFencer : Strings.AddFencerForm_AddChecked;
            string tip = m_pres.IsTeamEvent
                ? (single ? Strings.AddFencerForm_AddOneToTeam : Strings.AddFencerForm_AddManyToTeam)
                : (single ? Strings.AddFencerForm_AddOneToEvent : Strings.AddFencerForm_AddManyToEvent);
            toolTip.SetToolTip(butOk, tip);
            lblStatus.Text = Strings.AddFencerForm_ClickSearch;
        }

        /// <summary>
        /// The fencers chosen, once the form closed with OK.
        /// </summary>
        public IEnumerable<Person> FencersToAdd
        {
            get { return m_fencersToAdd; }
        }

        private void butSearch_Click(object sender, EventArgs e)
        {
            lblStatus.Text = Strings.AddFencerForm_Searching;
            Cursor = Cursors.WaitCursor;
            bool limited;
            IList<Person> found = m_pres.Search(txtFirstName.Text, txtLastName.Text, out limited);
            Cursor = Cursors.Default;

            // People checked before this search are read before the list is cleared and are
            // re-added first, still checked, so a new search keeps them; found people already
            // among them are not listed twice.
            List<Person> kept = CheckedPeople();
            lvResults.BeginUpdate();
            lvResults.Items.Clear();
            foreach (Person p in kept)
                AddItem(p, true);
            foreach (Person p in found.Where(p => !kept.Contains(p)))
                AddItem(p, false);
            lvResults.EndUpdate();

            // The no-match text shows whenever the search found nobody, even while kept rows
            // remain listed.
            if (found.Count == 0)
                lblStatus.Text = Strings.AddFencerForm_NoMatches;
            else
                lblStatus.Text = limited ? Strings.AddFencerForm_LimitResults : "";
        }

        private void butNewFencer_Click(object sender, EventArgs e)
        {
            long id;
            // ID 0 asks EditPersonForm for a new person; the fencer is then read back through the
            // presenter by the ID the form reports.
            using (EditPersonForm form = new EditPersonForm(m_pres.UnitOfWork, 0, m_pres.Authority, m_pres.Tournament))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                id = form.EditedPersonID;
            }
            Person p = m_pres.GetPerson(id);
            if (p == null)
                return;
            // Without check boxes, the previous selection is cleared so the new fencer is the one
            // OK takes.
            if (!lvResults.CheckBoxes)
                lvResults.SelectedItems.Clear();
            ListViewItem item = AddItem(p, true);
            item.Selected = true;
            item.EnsureVisible();
            lblStatus.Text = "";
        }

        private ListViewItem AddItem(Person p, bool check)
        {
            bool entered = m_pres.IsEntered(p);
            Eligibility el = m_pres.GetEligibility(p);
            ListViewItem item = new ListViewItem(p.LastName);
            item.Tag = p;
            item.SubItems.Add(p.FirstName);
            item.SubItems.Add(p.NickName);
            item.SubItems.Add(p.BirthDate.HasValue ? p.BirthDate.Value.ToShortDateString() : "");
            item.SubItems.Add(p.IsMale ? Strings.General_Male : Strings.General_Female);
            item.SubItems.Add(p.Club1 == null ? "" : p.Club1.ShortName);
            item.SubItems.Add(p.Division == null ? "" : p.Division.Abbreviation);
            item.SubItems.Add(m_pres.GetRatingText(p));
            item.SubItems.Add(m_pres.GetMemberNum(p));
            item.SubItems.Add(entered ? Strings.AddFencerForm_AlreadyEntered : (el == Eligibility.Eligible ? "" : IneligibleFencerForm.GetEligibilityString(el)));
            if (entered)
                item.ForeColor = SystemColors.GrayText;
            // Example: with two rows checked, a checked row goes in at index 2, just after them,
            // and an unchecked row goes at the end; the count is read before this item is checked.
            // Without check boxes nothing is checked, so a checked row goes to the top.
            lvResults.Items.Insert(check ? CheckedPeople().Count : lvResults.Items.Count, item);
            // Entered fencers are never checked, and without check boxes no row is.
            item.Checked = check && !entered && lvResults.CheckBoxes;
            return item;
        }

        private List<Person> CheckedPeople()
        {
            return lvResults.CheckedItems.Cast<ListViewItem>().Select(i => (Person)i.Tag).ToList();
        }

        private void lvResults_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A fencer already in the event can't be added again.
            if (e.NewValue == CheckState.Checked && m_pres.IsEntered((Person)lvResults.Items[e.Index].Tag))
                e.NewValue = CheckState.Unchecked;
        }

        private void lvResults_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts as OK only without check boxes, and it runs the same checks in
            // butOk_Click.
            if (!lvResults.CheckBoxes && lvResults.SelectedItems.Count == 1)
                butOk.PerformClick();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            List<Person> chosen = lvResults.CheckBoxes
                ? CheckedPeople()
                : lvResults.SelectedItems.Cast<ListViewItem>().Select(i => (Person)i.Tag).ToList();
            if (chosen.Count == 0)
            {
                UIUtil.ShowWarning(Strings.AddFencerForm_NoneChecked);
                return;
            }
            // MaxToAdd of 0 sets no limit; e.g. with MaxToAdd 3 and four people checked, a warning
            // naming 3 shows and the form stays open.
            if (m_pres.MaxToAdd > 0 && chosen.Count > m_pres.MaxToAdd)
            {
                UIUtil.ShowWarning(string.Format(Strings.AddFencerForm_AtMost, m_pres.MaxToAdd));
                return;
            }
            m_fencersToAdd.Clear();
            m_fencersToAdd.AddRange(chosen);
            // Setting DialogResult closes the modal form with OK, after FencersToAdd is filled.
            DialogResult = DialogResult.OK;
        }
    }
}
