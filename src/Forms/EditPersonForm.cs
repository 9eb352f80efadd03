/*
 * Shows a modal dialog that edits one person, with an EditPersonPresenter doing the data work. The
 * constructor builds the presenter first, copies the person's fields into the controls, then fills
 * the authority, rating, membership, country, division and club lists. Changing the selected
 * authority re-runs UpdateRatings, which switches between numeric text boxes and letter-rating
 * controls and reloads the referee rating choices. Membership rows in the grid carry their
 * Membership in the row Tag, and m_memberships is kept in step with the grid by the add and delete
 * handlers. On OK the form validates input, checks for similar existing people, copies values into
 * the presenter's Person, pushes ratings and memberships, then commits and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
  // --- Class Implementation ----

  internal class EditPersonForm : FTForm, IEditPersonView
  {
    // which presenter will do all the work
    private EditPersonPresenter m_pres;

    /// <summary>
    /// Builds the membership grid's columns and rows; the delete and OK handlers read each row's
    /// Tag back as its Membership.
    /// </summary>
    private GridManager m_gridMgr = new GridManager();
    /// <summary>
    /// Working list of memberships used to work out which authorities can still be added; the OK
    /// handler rebuilds the saved list from the grid rows instead.
    /// </summary>
    private List<Membership> m_memberships;
    /// <summary>
    /// First entry of each referee rating combo; the OK handler compares the combo text to it and
    /// clears that referee rating on a match.
    /// </summary>
    private static readonly string kUnrated = Strings.EditRefereeForm_Unrated;

    #region --- Constructors ---
    /// <summary>
    /// auth is the authority initially selected and is dereferenced below, so it must not be null.
    /// </summary>
    public EditPersonForm(IUnitOfWork existingUOW, long id, Authority auth, Tournament t)
    {
      // The presenter is created before anything else because every control assignment below reads
      // m_pres.Person.
      m_pres = new EditPersonPresenter(this, existingUOW, id, t,
        UIPreferences.DefaultAuthAbbr,
        UIPreferences.DefaultCountryAbbr,
        UIPreferences.DefaultDivisionAbbr,
        UIPreferences.DefaultClubID);

      SetPresenter(m_pres);

      // Controls exist only after this call, so all field loading has to follow it.
      InitializeComponent();
      FontFixer.FixFonts(this);

      Person p = m_pres.Person;

      txtFirstName.Text = p.FirstName;
      txtLastName.Text = p.LastName;
      txtMiddle.Text = p.MiddleName;
      txtSuffix.Text = p.Suffix;
      txtNickname.Text = p.NickName;

      // Both radio buttons of each pair are set so the pair shows the stored value whatever the
      // designer default was.
      rbMale.Checked = p.IsMale;
      rbFemale.Checked = !p.IsMale;
      rbRightHand.Checked = !p.IsLeftHanded;
      rbLeftHand.Checked = p.IsLeftHanded;

      dtBirthDate.MinDate = DateTimeUtil.MinDate;
      dtBirthDate.MaxDate = DateTimeUtil.MaxDate;
      // A DateTimePicker cannot hold null, so a missing birth date shows today with the box
      // unchecked; the OK handler turns an unchecked box back into null.
      dtBirthDate.Value = p.BirthDate.HasValue ? p.BirthDate.Value : DateTime.Now;
      dtBirthDate.Checked = p.BirthDate.HasValue;

      //
      // Load memberships
      //

      cbAuth.Items.AddRange(m_pres.Authorities.ToArray());
      // cbAuth_SelectedIndexChanged is wired in InitializeComponent, so this assignment can
      // already run UpdateRatings; the explicit call below makes sure ratings load even if it does
      // not fire.
      cbAuth.SelectedItem = auth;

      UpdateRatings(auth);

      // A separate list, so adding or removing rows does not touch p.Memberships until the
      // presenter gets the new list on OK.
      m_memberships = p.Memberships.ToList();

      InitializeGrid(p.Memberships);

      //
      // Load country list
      //

      UpdateCountryList(p.Country);
      // Divisions are loaded only for the initial authority; picking another authority later does
      // not reload this list.
      UpdateDivisionList(auth.Abbreviation, p.Division);

      //
      // Load club info
      //

      UpdateClubList(p.Club1, p.Club2);
    }
    #endregion

    #region --- Private Methods ---
    private void InitializeGrid(IEnumerable<Membership> memberships)
    {
      // The method name is spelled as the GridManager defines it.
      m_gridMgr.InitialzeGrid(gridMemberships, false, false, GridManager.GridFontSize.Small);

      m_gridMgr.AddTextColumn(GridColumnID.MembershipAuth, Strings.GridColumnHeader_Authority, Strings.GridColumnDesc_Authority);
      // The authority of a row is fixed once added; only member number and expiry date are
      // editable in the grid.
      m_gridMgr.SetColumnReadOnly(GridColumnID.MembershipAuth, true);
      m_gridMgr.SetColumnRequired(GridColumnID.MembershipAuth);

      m_gridMgr.AddTextColumn(GridColumnID.MembershipNum, Strings.GridColumnHeader_MemLicenseNum, Strings.GridColumnDesc_MemLicenseNum);
      m_gridMgr.SetColumnRequired(GridColumnID.MembershipNum);

      m_gridMgr.AddDateColumn(GridColumnID.MembershipExp,
        null, Strings.GridColumnHeader_ValidThru, Strings.GridColumnDesc_ValidThru);
      m_gridMgr.SetColumnRequired(GridColumnID.MembershipExp);

      m_gridMgr.SetLastColumnToFill();

      //
      // So if we got this far then I know that the column headers are set.
      // Now I can add the data.
      //

      foreach (Membership m in memberships)
      {
        // One row per membership, so a person with three memberships gets three rows in the order
        // the enumeration yields them.
        DataGridViewRow row = m_gridMgr.CreateRow(m);
        m_gridMgr.SetCellValue(row, GridColumnID.MembershipAuth, m.Authority.Abbreviation);
        m_gridMgr.SetCellValue(row, GridColumnID.MembershipNum, m.MemberNum);
        m_gridMgr.SetCellValue(row, GridColumnID.MembershipExp, m.ExpirationDate);
        gridMemberships.Rows.Add(row);
      }
    }

    /// <summary>
    /// Called on load and whenever the authority changes; it reconfigures all six weapon rating
    /// controls and reloads the three referee rating combos for that authority.
    /// </summary>
    private void UpdateRatings(Authority auth)
    {
      IAuthorityData ad = AuthDataFactory.GetAuthData(auth);

      // first deal with current weapon ratings
      bool hasWeapRtgs = ad.WeaponRatingFactory != null;
      // Without a weapon rating factory the numeric text boxes stay visible but are disabled
      // further down, so no weapon rating can be entered.
      if (hasWeapRtgs)
      {
        WeaponRating foilRtg = m_pres.OnGetWeaponRating(m_pres.Person, Weapon.Foil, auth);
        WeaponRating epeeRtg = m_pres.OnGetWeaponRating(m_pres.Person, Weapon.Epee, auth);
        WeaponRating saberRtg = m_pres.OnGetWeaponRating(m_pres.Person, Weapon.Saber, auth);

        // first we need to present the right ui depending on if its numeric or not
        txtFoil.Visible = ad.WeaponRatingFactory.IsNumeric;
        txtEpee.Visible = ad.WeaponRatingFactory.IsNumeric;
        txtSaber.Visible = ad.WeaponRatingFactory.IsNumeric;

        lrFoil.Visible = !ad.WeaponRatingFactory.IsNumeric;
        lrEpee.Visible = !ad.WeaponRatingFactory.IsNumeric;
        lrSaber.Visible = !ad.WeaponRatingFactory.IsNumeric;

        // Numeric authorities show the rank as text; a missing rating shows as an empty box, which
        // the OK handler treats as zero and clears.
        if (ad.WeaponRatingFactory.IsNumeric)
        {
          txtFoil.Text = foilRtg == null ? "" : foilRtg.Rank.ToString();
          txtEpee.Text = epeeRtg == null ? "" : epeeRtg.Rank.ToString();
          txtSaber.Text = saberRtg == null ? "" : saberRtg.Rank.ToString();
        }
        else
        {
          // Each letter control is initialized with the factory before its Rating is set.
          lrFoil.Initialize(ad.WeaponRatingFactory, m_pres);
          lrEpee.Initialize(ad.WeaponRatingFactory, m_pres);
          lrSaber.Initialize(ad.WeaponRatingFactory, m_pres);
          lrFoil.Rating = foilRtg;
          lrEpee.Rating = epeeRtg;
          lrSaber.Rating = saberRtg;
        }
      }
      else
      {
        // Text boxes are shown here only as disabled placeholders; the Enabled block below turns
        // them off.
        lrFoil.Visible = false;
        lrEpee.Visible = false;
        lrSaber.Visible = false;

        txtFoil.Visible = true;
        txtEpee.Visible = true;
        txtSaber.Visible = true;
      }

      // if it has weapon ratings then I can have them.  If not then disable.
      lrFoil.Enabled = hasWeapRtgs;
      lrEpee.Enabled = hasWeapRtgs;
      lrSaber.Enabled = hasWeapRtgs;
      txtFoil.Enabled = hasWeapRtgs;
      txtEpee.Enabled = hasWeapRtgs;
      txtSaber.Enabled = hasWeapRtgs;

      //
      // Now deal with the ref ratings.  First load them with the possible
      // range of ratings.
      //
      string[] ratingStrings = ad.RefRatingFactory.RankStrings.ToArray();

      // Clearing first keeps items from piling up when the authority is switched repeatedly.
      cbFoilRating.Items.Clear();
      cbFoilRating.Items.Add(kUnrated);
      cbFoilRating.Items.AddRange(ratingStrings);

      cbEpeeRating.Items.Clear();
      cbEpeeRating.Items.Add(kUnrated);
      cbEpeeRating.Items.AddRange(ratingStrings);

      cbSaberRating.Items.Clear();
      cbSaberRating.Items.Add(kUnrated);
      cbSaberRating.Items.AddRange(ratingStrings);

      RefRating foilRef = m_pres.GetRefRating(Weapon.Foil, auth);
      // Selection is by the rating's ToString text, so it must match one of the rank strings to
      // appear selected.
      cbFoilRating.SelectedItem = (foilRef == null) ? kUnrated : foilRef.ToString();

      RefRating epeeRef = m_pres.GetRefRating(Weapon.Epee, auth);
      cbEpeeRating.SelectedItem = (epeeRef == null) ? kUnrated : epeeRef.ToString();

      RefRating saberRef = m_pres.GetRefRating(Weapon.Saber, auth);
      cbSaberRating.SelectedItem = (saberRef == null) ? kUnrated : saberRef.ToString();

      // USFA refers to classifications instead of Weapon Ratings.
      if (auth.Abbreviation == "USFA")
        gbWeapRatings.Text = Strings.EditPersonForm_WeaponClassifications;
    }

    /// <summary>
    /// The leading empty string stands for no country; cbCountry_Format shows each Country by its
    /// NameAbbr.
    /// </summary>
    private void UpdateCountryList(Country sel)
    {
      cbCountry.Items.Clear();
      cbCountry.Items.Add("");

      foreach (Country c in m_pres.OnGetCountryList(false))
        cbCountry.Items.Add(c);

      if (sel == null)
        cbCountry.SelectedItem = "";
      else
        cbCountry.SelectedItem = sel;
    }

    /// <summary>
    /// The leading empty string stands for no division and is the selection when sel is null or not
    /// in the list.
    /// </summary>
    private void UpdateDivisionList(string authAbbr, Division sel)
    {
      cbDivision.Items.Clear();
      cbDivision.Items.Add("");

      foreach (Division d in m_pres.GetDivisionList(authAbbr))
        cbDivision.Items.Add(d);

      // Only the blank entry means the authority has no divisions; the combo is disabled and the
      // OK handler then leaves the person's division unchanged.
      if (cbDivision.Items.Count == 1)
      {
        cbDivision.Enabled = false;
      }
      else
      {
        if (sel == null || !cbDivision.Items.Contains(sel))
          cbDivision.SelectedItem = "";
        else
          cbDivision.SelectedItem = sel;
      }
    }

    /// <summary>
    /// Both club combos get the same list with a blank first entry; since they are Sorted, the
    /// empty string sorts to the top.
    /// </summary>
    private void UpdateClubList(FencingClub sel1, FencingClub sel2)
    {
      cbClub1.Items.Clear();
      cbClub1.Items.Add("");

      cbClub2.Items.Clear();
      cbClub2.Items.Add("");

      foreach (FencingClub c in m_pres.OnGetClubList())
      {
        cbClub1.Items.Add(c);
        cbClub2.Items.Add(c);
      }

      if (sel1 == null)
        cbClub1.SelectedItem = "";
      else
        cbClub1.SelectedItem = sel1;

      if (sel2 == null)
        cbClub2.SelectedItem = "";
      else
        cbClub2.SelectedItem = sel2;
    }

    // this is called when we add a new club via the AddClubForm.  The new club is
    // selected in the appropriate club slot but the combobox needs to be updated
    public void UpdateClubList(FencingClub newClub, int clubNum)
    {
      // Keeps the other slot's current choice and rebuilds both lists so the new club is present;
      // for example clubNum 2 keeps cbClub1's club and puts newClub in slot 2. Any clubNum other
      // than 1 is treated as slot 2.
      FencingClub firstClub, secondClub;
      if (clubNum == 1)
      {
        firstClub = newClub;
        secondClub = cbClub2.SelectedItem as FencingClub;
      }
      else
      {
        firstClub = cbClub1.SelectedItem as FencingClub;
        secondClub = newClub;
      }

      UpdateClubList(firstClub, secondClub);
    }
    #endregion

    #region --- IEditPersonView methods ---
    /// <summary>
    /// Identifies the edited person through the presenter's Person.
    /// </summary>
    public long EditedPersonID
    {
      get { return m_pres.Person.ID; }
    }
    #endregion

    #region --- Event Handlers ---
    // handles nulls and displays a string abbreviation for a country
    private void cbCountry_Format(object sender, ListControlConvertEventArgs e)
    {
      // The blank entry is a string, not a Country, so it is left to display as is.
      Country c = e.ListItem as Country;
      if (c != null)
        e.Value = c.NameAbbr;
    }

    private void cbAuth_SelectedIndexChanged(object sender, EventArgs e)
    {
      // If the selection is not an Authority the cast yields null and that null goes straight into
      // UpdateRatings.
      Authority auth = cbAuth.SelectedItem as Authority;
      UpdateRatings(auth);
    }

    /// <summary>
    /// Club creation for the first slot is handed to the presenter.
    /// </summary>
    private void butNewClub1_Click(object sender, EventArgs e)
    {
      m_pres.OnNewClub1();
    }

    /// <summary>
    /// Same as the first slot, for the second club.
    /// </summary>
    private void butNewClub2_Click(object sender, EventArgs e)
    {
      m_pres.OnNewClub2();
    }

    /// <summary>
    /// A blank slot reads back as null; assigning null leaves a combo with no selection rather than
    /// the blank item, and the OK handler reads both states as no club.
    /// </summary>
    private void butSwapClubs_Click(object sender, EventArgs e)
    {
      FencingClub c1 = cbClub1.SelectedItem as FencingClub;
      FencingClub c2 = cbClub2.SelectedItem as FencingClub;

      cbClub1.SelectedItem = c2;
      cbClub2.SelectedItem = c1;
    }
    #endregion

    #region --- Event Handler Helpers ---
    /// <summary>
    /// Passes ID 0 to open the club editor for a new club and returns 0 when the dialog is not
    /// accepted, so callers must treat 0 as no club created.
    /// </summary>
    public long EditNewClub()
    {
      // create a new club
      long newClubID = 0;
      using (EditClubForm form = new EditClubForm(m_pres.UnitOfWork, newClubID, m_pres.DefaultAuthData))
      {
        if (form.ShowDialog() == DialogResult.OK)
          newClubID = form.EditedClubID;
      }

      return newClubID;
    }
    #endregion

    #region --- Control Event Handlers ---
    private void NumericRating_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Lets through only digits and backspace (char 8) in the numeric rating boxes.
      if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
        e.Handled = true;
    }

    private void butAddMem_Click(object sender, EventArgs e)
    {
      // figure out which authorities haven't been assigned to the fencer.  We can only add these ones.
      List<Authority> currentAuths = m_memberships.Select(m => m.Authority).ToList();
      IEnumerable<Authority> availableAuths = m_pres.Authorities.Except(currentAuths);
      if (!availableAuths.Any())
        return;

      // invoke the dialog that lets one add a membership.  It needs to know the list of authorities that are available
      AddMembershipForm form = new AddMembershipForm(availableAuths, m_pres.DefaultAuthority);

      using (form)
      {
        if (form.ShowDialog() != DialogResult.OK)
          return;

        // other wise make a new membership and add it
        Membership m = new Membership(form.NewAuthority);
        m.MemberNum = form.MemberNum;
        m.ExpirationDate = form.ExpirationDate;

        DataGridViewRow row = m_gridMgr.CreateRow(m);
        m_gridMgr.SetCellValue(row, GridColumnID.MembershipAuth, m.Authority.Abbreviation);
        m_gridMgr.SetCellValue(row, GridColumnID.MembershipNum, m.MemberNum);
        m_gridMgr.SetCellValue(row, GridColumnID.MembershipExp, m.ExpirationDate);
        gridMemberships.Rows.Add(row);
        // keep track of memberships
        m_memberships.Add(m);
      }
    }

    /// <summary>
    /// Acts only when exactly one row is selected; a row whose Tag is not a Membership is ignored.
    /// </summary>
    private void butDeleteMem_Click(object sender, EventArgs e)
    {
      // see if only one row is selected
      if (gridMemberships.SelectedRows.Count != 1)
        return;

      // grab the value from the TAG
      Membership m = gridMemberships.SelectedRows[0].Tag as Membership;
      if (m == null)
        return;

      // Removing it from the working list makes its authority available again to the add button.
      m_memberships.Remove(m);

      // finally remove it from the grid
      gridMemberships.Rows.Remove(gridMemberships.SelectedRows[0]);
    }

    /// <summary>
    /// Validates first, then checks for duplicates, then copies into the Person and commits; any
    /// early return leaves the form open with the Person untouched.
    /// </summary>
    private void butOk_Click(object sender, EventArgs e)
    {
      // get information from controls
      string firstName = txtFirstName.Text.Trim();
      string lastName = txtLastName.Text.Trim();
      string nickName = txtNickname.Text.Trim();
      string middle = txtMiddle.Text.Trim();
      string suffix = txtSuffix.Text.Trim();
      bool male = rbMale.Checked;
      bool leftHand = rbLeftHand.Checked;
      DateTime? birthdate = dtBirthDate.Checked ? dtBirthDate.Value : (DateTime?)null;
      FencingClub fc1 = cbClub1.SelectedItem as FencingClub;
      FencingClub fc2 = cbClub2.SelectedItem as FencingClub;
      List<Membership> memberships = new List<Membership>();

      // validate now at UI level
      try
      {
        // Each validator throws FTValidationException; the first failure is shown and the handler
        // returns before anything is written.
        m_pres.ValidateName(firstName, lastName);
        m_pres.ValidateClubs(fc1, fc2);

        // Memberships are rebuilt from the grid rows so edited cell values are picked up; row.Tag
        // is cast directly here.
        foreach (DataGridViewRow row in gridMemberships.Rows)
        {
          Membership m = (Membership)row.Tag;
          string memnum = m_gridMgr.GetCellValue<string>(row, GridColumnID.MembershipNum);
          DateTime? expdt = m_gridMgr.GetCellValue<DateTime?>(row, GridColumnID.MembershipExp);
          m_pres.ValidateMemberNum(m.Authority, memnum);
          m.MemberNum = memnum;
          m.ExpirationDate = expdt;
          memberships.Add(m);
        }
      }
      catch (FTValidationException ex)
      {
        UIUtil.ShowValidationError(ex);
        return;
      }

      // now check to see if the name matches an existing person.  It would be good enough to check the name
      // earlier, but we have to confirm everything else anyway because of the possibility of an exception.
      if (IsDuplicateName(m_pres.GetSimilarPeople(firstName, lastName, nickName)))
        return;

      // now we can go on
      Country c = cbCountry.SelectedItem as Country;
      // The blank entries are strings, so these casts yield null for no country or no division.
      Division div = cbDivision.SelectedItem as Division;

      // first see if stuff's changed
      bool changed = m_pres.HasChanges(firstName, lastName, middle, suffix, nickName, male, birthdate,
        fc1, fc2, div, c);

      // copy changed state into the person
      m_pres.Person.FirstName = firstName;
      // changed was computed above, before these assignments, so the presenter compares the
      // entered values against the Person as loaded.
      m_pres.Person.LastName = lastName;
      m_pres.Person.MiddleName = middle;
      m_pres.Person.Suffix = suffix;
      m_pres.Person.NickName = nickName;
      m_pres.Person.IsMale = male;
      m_pres.Person.IsLeftHanded = leftHand;
      m_pres.Person.BirthDate = birthdate;
      m_pres.Person.SetClubs(fc1, fc2);
      m_pres.Person.Country = c;
      // A disabled division combo means the authority has no divisions, so the stored division is
      // kept.
      if (cbDivision.Enabled)
        m_pres.Person.Division = div;

      // copy weapon classification and usfa classifications
      Authority auth = cbAuth.SelectedItem as Authority;
      // Each weapon writes through whichever control is visible and enabled; when neither is, that
      // weapon's rating is left as it was.
      if (lrFoil.Visible && lrFoil.Enabled)
      {
        if (lrFoil.Rating == null)
          m_pres.OnClearWeaponRating(Weapon.Foil, auth);
        else
          m_pres.OnSetWeaponRating(lrFoil.Rating);
      }
      else if (txtFoil.Visible && txtFoil.Enabled)
      {
        uint rtg;
        // A failed parse leaves rtg at 0, so "" or "0" clears the rating while "15" sets rating
        // "15".
        uint.TryParse(txtFoil.Text, out rtg);

        if (rtg == 0)
          m_pres.OnClearWeaponRating(Weapon.Foil, auth);
        else
          m_pres.OnSetWeaponRating(Weapon.Foil, rtg.ToString(), auth);
      }

      if (lrEpee.Visible && lrEpee.Enabled)
      {
        if (lrEpee.Rating == null)
          m_pres.OnClearWeaponRating(Weapon.Epee, auth);
        else
          m_pres.OnSetWeaponRating(lrEpee.Rating);
      }
      else if (txtEpee.Visible && txtEpee.Enabled)
      {
        uint rtg;
        uint.TryParse(txtEpee.Text, out rtg);

        if (rtg == 0)
          m_pres.OnClearWeaponRating(Weapon.Epee, auth);
        else
          m_pres.OnSetWeaponRating(Weapon.Epee, rtg.ToString(), auth);
      }

      if (lrSaber.Visible && lrSaber.Enabled)
      {
        if (lrSaber.Rating == null)
          m_pres.OnClearWeaponRating(Weapon.Saber, auth);
        else
          m_pres.OnSetWeaponRating(lrSaber.Rating);
      }
      else if (txtSaber.Visible && txtSaber.Enabled)
      {
        uint rtg;
        uint.TryParse(txtSaber.Text, out rtg);

        if (rtg == 0)
          m_pres.OnClearWeaponRating(Weapon.Saber, auth);
        else
          m_pres.OnSetWeaponRating(Weapon.Saber, rtg.ToString(), auth);
      }

      // Referee ratings are parsed with the factory of the authority currently selected, not the
      // one the form opened with.
      IAuthorityData ad = AuthDataFactory.GetAuthData(auth);

      // Matching is on the combo's text, so choosing the unrated entry clears the referee rating
      // and any rank string sets it.
      if (cbFoilRating.Text == kUnrated)
        m_pres.ClearRefRating(Weapon.Foil, auth);
      else
        m_pres.SetRefRating(ad.RefRatingFactory, Weapon.Foil, cbFoilRating.Text, auth);

      if (cbEpeeRating.Text == kUnrated)
        m_pres.ClearRefRating(Weapon.Epee, auth);
      else
        m_pres.SetRefRating(ad.RefRatingFactory, Weapon.Epee, cbEpeeRating.Text, auth);

      if (cbSaberRating.Text == kUnrated)
        m_pres.ClearRefRating(Weapon.Saber, auth);
      else
        m_pres.SetRefRating(ad.RefRatingFactory, Weapon.Saber, cbSaberRating.Text, auth);

      // update memberships
      m_pres.OnUpdateMemberships(memberships);

      // tell the presenter that we're done, and to commit
      m_pres.OnAcceptChanges(changed);

      // Closes the modal dialog as accepted, only after the presenter has committed.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Returns true only when the user cancels the similar-people dialog; no matches, or any other
    /// result, lets the save continue.
    /// </summary>
    private static bool IsDuplicateName(IEnumerable<Person> simlarPeople)
    {
      if (!simlarPeople.Any())
        return false;

      SimilarFencerForm form = new SimilarFencerForm(simlarPeople);
      using (form)
      {
        if (form.ShowDialog() == DialogResult.Cancel)
          return true;
      }

      return false;
    }
    #endregion

    #region --- Control Stuff ---
    /// <summary>
    /// Disposes the designer's components container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private GroupBox gbName;
    private TextBox txtFirstName;
    private TextBox txtLastName;
    private RadioButton rbMale;
    private RadioButton rbFemale;
    private GroupBox gbAffiliation;
    private ComboBox cbClub1;
    private Button butNewClub1;
    private ComboBox cbDivision;
    private GroupBox gbWeapRatings;
    private Button butOk;
    private Button butCancel;
    private TextBox txtSuffix;
    private Label label12;
    private TextBox txtMiddle;
    private Label label11;
    private TextBox txtNickname;
    private Label label13;
    private ComboBox cbClub2;
    private Label label15;
    private Button butNewClub2;
    private ComboBox cbCountry;
    private Label label16;
    private DateTimePicker dtBirthDate;
    private GroupBox gbPersonal;
    private LetterRatingControl lrFoil;
    private LetterRatingControl lrSaber;
    private LetterRatingControl lrEpee;
    private TextBox txtFoil;
    private TextBox txtSaber;
    private TextBox txtEpee;
    private DataGridView gridMemberships;
    private GroupBox groupBox1;
    private Button butDeleteMem;
    private Button butAddMem;
    private Panel panel2;
    private Panel panel1;
    private RadioButton rbRightHand;
    private RadioButton rbLeftHand;
    private Label label10;
    private ComboBox cbAuth;
    private Label label14;
    private GroupBox gbRefRatings;
    private ComboBox cbSaberRating;
    private ComboBox cbEpeeRating;
    private ComboBox cbFoilRating;
    private Label label17;
    private Label label18;
    private Label label19;
    private Button butSwapClubs;

    /// <summary>
    /// Builds the layout from resources and wires the handlers: OK, club, swap and membership
    /// buttons, KeyPress on the three numeric rating boxes, cbCountry Format and cbAuth
    /// SelectedIndexChanged. butCancel's DialogResult is Cancel, so cancelling closes the form
    /// without running the OK path.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPersonForm));
      this.lrSaber = new ValneTix.UI.Controls.LetterRatingControl();
      this.lrEpee = new ValneTix.UI.Controls.LetterRatingControl();
      this.lrFoil = new ValneTix.UI.Controls.LetterRatingControl();
      this.txtFirstName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.butOk = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.cbClub1 = new System.Windows.Forms.ComboBox();
      this.gbName = new System.Windows.Forms.GroupBox();
      this.txtNickname = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.txtSuffix = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.txtMiddle = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.txtLastName = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.rbFemale = new System.Windows.Forms.RadioButton();
      this.rbMale = new System.Windows.Forms.RadioButton();
      this.butNewClub1 = new System.Windows.Forms.Button();
      this.gbWeapRatings = new System.Windows.Forms.GroupBox();
      this.txtSaber = new System.Windows.Forms.TextBox();
      this.txtEpee = new System.Windows.Forms.TextBox();
      this.txtFoil = new System.Windows.Forms.TextBox();
      this.cbDivision = new System.Windows.Forms.ComboBox();
      this.gbAffiliation = new System.Windows.Forms.GroupBox();
      this.cbCountry = new System.Windows.Forms.ComboBox();
      this.label16 = new System.Windows.Forms.Label();
      this.butNewClub2 = new System.Windows.Forms.Button();
      this.cbClub2 = new System.Windows.Forms.ComboBox();
      this.label15 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.dtBirthDate = new System.Windows.Forms.DateTimePicker();
      this.gbPersonal = new System.Windows.Forms.GroupBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rbRightHand = new System.Windows.Forms.RadioButton();
      this.rbLeftHand = new System.Windows.Forms.RadioButton();
      this.label10 = new System.Windows.Forms.Label();
      this.gridMemberships = new System.Windows.Forms.DataGridView();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.butDeleteMem = new System.Windows.Forms.Button();
      this.butAddMem = new System.Windows.Forms.Button();
      this.cbAuth = new System.Windows.Forms.ComboBox();
      this.label14 = new System.Windows.Forms.Label();
      this.gbRefRatings = new System.Windows.Forms.GroupBox();
      this.cbSaberRating = new System.Windows.Forms.ComboBox();
      this.cbEpeeRating = new System.Windows.Forms.ComboBox();
      this.cbFoilRating = new System.Windows.Forms.ComboBox();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.butSwapClubs = new System.Windows.Forms.Button();
      this.gbName.SuspendLayout();
      this.gbWeapRatings.SuspendLayout();
      this.gbAffiliation.SuspendLayout();
      this.gbPersonal.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridMemberships)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.gbRefRatings.SuspendLayout();
      this.SuspendLayout();
      // 
      // lrSaber
      // 
      resources.ApplyResources(this.lrSaber, "lrSaber");
      this.lrSaber.MaximumSize = new System.Drawing.Size(86, 20);
      this.lrSaber.MinimumSize = new System.Drawing.Size(86, 20);
      this.lrSaber.Name = "lrSaber";
      this.lrSaber.Rating = null;
      this.lrSaber.Weapon = ValneTix.Model.Core.Weapon.Saber;
      // 
      // lrEpee
      // 
      resources.ApplyResources(this.lrEpee, "lrEpee");
      this.lrEpee.MaximumSize = new System.Drawing.Size(86, 20);
      this.lrEpee.MinimumSize = new System.Drawing.Size(86, 20);
      this.lrEpee.Name = "lrEpee";
      this.lrEpee.Rating = null;
      this.lrEpee.Weapon = ValneTix.Model.Core.Weapon.Epee;
      // 
      // lrFoil
      // 
      resources.ApplyResources(this.lrFoil, "lrFoil");
      this.lrFoil.MaximumSize = new System.Drawing.Size(86, 20);
      this.lrFoil.MinimumSize = new System.Drawing.Size(86, 20);
      this.lrFoil.Name = "lrFoil";
      this.lrFoil.Rating = null;
      this.lrFoil.Weapon = ValneTix.Model.Core.Weapon.Foil;
      // 
      // txtFirstName
      // 
      resources.ApplyResources(this.txtFirstName, "txtFirstName");
      this.txtFirstName.Name = "txtFirstName";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // butOk
      // 
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.Name = "butOk";
      this.butOk.Text = global::ValneTix.UI.Properties.Strings.Button_OK;
      this.butOk.Click += new System.EventHandler(this.butOk_Click);
      // 
      // butCancel
      // 
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.Name = "butCancel";
      this.butCancel.Text = global::ValneTix.UI.Properties.Strings.Button_Cancel;
      // 
      // cbClub1
      // 
      this.cbClub1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cbClub1, "cbClub1");
      this.cbClub1.Name = "cbClub1";
      this.cbClub1.Sorted = true;
      // 
      // gbName
      // 
      this.gbName.Controls.Add(this.txtNickname);
      this.gbName.Controls.Add(this.label13);
      this.gbName.Controls.Add(this.txtSuffix);
      this.gbName.Controls.Add(this.label12);
      this.gbName.Controls.Add(this.txtMiddle);
      this.gbName.Controls.Add(this.label11);
      this.gbName.Controls.Add(this.txtLastName);
      this.gbName.Controls.Add(this.label6);
      this.gbName.Controls.Add(this.txtFirstName);
      this.gbName.Controls.Add(this.label1);
      this.gbName.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.gbName, "gbName");
      this.gbName.Name = "gbName";
      this.gbName.TabStop = false;
      // 
      // txtNickname
      // 
      resources.ApplyResources(this.txtNickname, "txtNickname");
      this.txtNickname.Name = "txtNickname";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // txtSuffix
      // 
      resources.ApplyResources(this.txtSuffix, "txtSuffix");
      this.txtSuffix.Name = "txtSuffix";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // txtMiddle
      // 
      resources.ApplyResources(this.txtMiddle, "txtMiddle");
      this.txtMiddle.Name = "txtMiddle";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // txtLastName
      // 
      resources.ApplyResources(this.txtLastName, "txtLastName");
      this.txtLastName.Name = "txtLastName";
      // 
      // label6
      // 
      this.label6.BackColor = System.Drawing.Color.Yellow;
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // rbFemale
      // 
      resources.ApplyResources(this.rbFemale, "rbFemale");
      this.rbFemale.Name = "rbFemale";
      this.rbFemale.Text = global::ValneTix.UI.Properties.Strings.General_Female;
      // 
      // rbMale
      // 
      resources.ApplyResources(this.rbMale, "rbMale");
      this.rbMale.Name = "rbMale";
      this.rbMale.Text = global::ValneTix.UI.Properties.Strings.General_Male;
      // 
      // butNewClub1
      // 
      resources.ApplyResources(this.butNewClub1, "butNewClub1");
      this.butNewClub1.Name = "butNewClub1";
      this.butNewClub1.Text = global::ValneTix.UI.Properties.Strings.EditFencerForm_NewClub;
      this.butNewClub1.Click += new System.EventHandler(this.butNewClub1_Click);
      // 
      // gbWeapRatings
      // 
      this.gbWeapRatings.Controls.Add(this.txtSaber);
      this.gbWeapRatings.Controls.Add(this.txtEpee);
      this.gbWeapRatings.Controls.Add(this.txtFoil);
      this.gbWeapRatings.Controls.Add(this.lrSaber);
      this.gbWeapRatings.Controls.Add(this.lrEpee);
      this.gbWeapRatings.Controls.Add(this.lrFoil);
      this.gbWeapRatings.Controls.Add(this.label2);
      this.gbWeapRatings.Controls.Add(this.label4);
      this.gbWeapRatings.Controls.Add(this.label5);
      this.gbWeapRatings.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.gbWeapRatings, "gbWeapRatings");
      this.gbWeapRatings.Name = "gbWeapRatings";
      this.gbWeapRatings.TabStop = false;
      // 
      // txtSaber
      // 
      resources.ApplyResources(this.txtSaber, "txtSaber");
      this.txtSaber.Name = "txtSaber";
      this.txtSaber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericRating_KeyPress);
      // 
      // txtEpee
      // 
      resources.ApplyResources(this.txtEpee, "txtEpee");
      this.txtEpee.Name = "txtEpee";
      this.txtEpee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericRating_KeyPress);
      // 
      // txtFoil
      // 
      resources.ApplyResources(this.txtFoil, "txtFoil");
      this.txtFoil.Name = "txtFoil";
      this.txtFoil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericRating_KeyPress);
      // 
      // cbDivision
      // 
      this.cbDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cbDivision, "cbDivision");
      this.cbDivision.Name = "cbDivision";
      // 
      // gbAffiliation
      // 
      this.gbAffiliation.Controls.Add(this.butSwapClubs);
      this.gbAffiliation.Controls.Add(this.cbCountry);
      this.gbAffiliation.Controls.Add(this.label16);
      this.gbAffiliation.Controls.Add(this.butNewClub2);
      this.gbAffiliation.Controls.Add(this.cbClub2);
      this.gbAffiliation.Controls.Add(this.label15);
      this.gbAffiliation.Controls.Add(this.cbDivision);
      this.gbAffiliation.Controls.Add(this.label9);
      this.gbAffiliation.Controls.Add(this.butNewClub1);
      this.gbAffiliation.Controls.Add(this.cbClub1);
      this.gbAffiliation.Controls.Add(this.label3);
      this.gbAffiliation.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.gbAffiliation, "gbAffiliation");
      this.gbAffiliation.Name = "gbAffiliation";
      this.gbAffiliation.TabStop = false;
      // 
      // cbCountry
      // 
      this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbCountry.FormattingEnabled = true;
      resources.ApplyResources(this.cbCountry, "cbCountry");
      this.cbCountry.Name = "cbCountry";
      this.cbCountry.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbCountry_Format);
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.label16.Name = "label16";
      // 
      // butNewClub2
      // 
      resources.ApplyResources(this.butNewClub2, "butNewClub2");
      this.butNewClub2.Name = "butNewClub2";
      this.butNewClub2.Text = global::ValneTix.UI.Properties.Strings.EditFencerForm_NewClub;
      this.butNewClub2.Click += new System.EventHandler(this.butNewClub2_Click);
      // 
      // cbClub2
      // 
      this.cbClub2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cbClub2, "cbClub2");
      this.cbClub2.Name = "cbClub2";
      this.cbClub2.Sorted = true;
      // 
      // label15
      // 
      resources.ApplyResources(this.label15, "label15");
      this.label15.Name = "label15";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // dtBirthDate
      // 
      this.dtBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      resources.ApplyResources(this.dtBirthDate, "dtBirthDate");
      this.dtBirthDate.Name = "dtBirthDate";
      this.dtBirthDate.ShowCheckBox = true;
      // 
      // gbPersonal
      // 
      this.gbPersonal.Controls.Add(this.panel2);
      this.gbPersonal.Controls.Add(this.panel1);
      this.gbPersonal.Controls.Add(this.label8);
      this.gbPersonal.Controls.Add(this.dtBirthDate);
      resources.ApplyResources(this.gbPersonal, "gbPersonal");
      this.gbPersonal.Name = "gbPersonal";
      this.gbPersonal.TabStop = false;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.rbFemale);
      this.panel2.Controls.Add(this.label7);
      this.panel2.Controls.Add(this.rbMale);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.rbRightHand);
      this.panel1.Controls.Add(this.rbLeftHand);
      this.panel1.Controls.Add(this.label10);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // rbRightHand
      // 
      resources.ApplyResources(this.rbRightHand, "rbRightHand");
      this.rbRightHand.Name = "rbRightHand";
      // 
      // rbLeftHand
      // 
      resources.ApplyResources(this.rbLeftHand, "rbLeftHand");
      this.rbLeftHand.Name = "rbLeftHand";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // gridMemberships
      // 
      this.gridMemberships.BackgroundColor = System.Drawing.SystemColors.Control;
      this.gridMemberships.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      resources.ApplyResources(this.gridMemberships, "gridMemberships");
      this.gridMemberships.Name = "gridMemberships";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.butDeleteMem);
      this.groupBox1.Controls.Add(this.butAddMem);
      this.groupBox1.Controls.Add(this.gridMemberships);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // butDeleteMem
      // 
      resources.ApplyResources(this.butDeleteMem, "butDeleteMem");
      this.butDeleteMem.Name = "butDeleteMem";
      this.butDeleteMem.UseVisualStyleBackColor = true;
      this.butDeleteMem.Click += new System.EventHandler(this.butDeleteMem_Click);
      // 
      // butAddMem
      // 
      resources.ApplyResources(this.butAddMem, "butAddMem");
      this.butAddMem.Name = "butAddMem";
      this.butAddMem.UseVisualStyleBackColor = true;
      this.butAddMem.Click += new System.EventHandler(this.butAddMem_Click);
      // 
      // cbAuth
      // 
      this.cbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cbAuth, "cbAuth");
      this.cbAuth.Name = "cbAuth";
      this.cbAuth.Sorted = true;
      this.cbAuth.SelectedIndexChanged += new System.EventHandler(this.cbAuth_SelectedIndexChanged);
      // 
      // label14
      // 
      resources.ApplyResources(this.label14, "label14");
      this.label14.Name = "label14";
      // 
      // gbRefRatings
      // 
      this.gbRefRatings.Controls.Add(this.cbSaberRating);
      this.gbRefRatings.Controls.Add(this.cbEpeeRating);
      this.gbRefRatings.Controls.Add(this.cbFoilRating);
      this.gbRefRatings.Controls.Add(this.label17);
      this.gbRefRatings.Controls.Add(this.label18);
      this.gbRefRatings.Controls.Add(this.label19);
      this.gbRefRatings.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.gbRefRatings, "gbRefRatings");
      this.gbRefRatings.Name = "gbRefRatings";
      this.gbRefRatings.TabStop = false;
      // 
      // cbSaberRating
      // 
      this.cbSaberRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbSaberRating.FormattingEnabled = true;
      resources.ApplyResources(this.cbSaberRating, "cbSaberRating");
      this.cbSaberRating.Name = "cbSaberRating";
      // 
      // cbEpeeRating
      // 
      this.cbEpeeRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbEpeeRating.FormattingEnabled = true;
      resources.ApplyResources(this.cbEpeeRating, "cbEpeeRating");
      this.cbEpeeRating.Name = "cbEpeeRating";
      // 
      // cbFoilRating
      // 
      this.cbFoilRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbFoilRating.FormattingEnabled = true;
      resources.ApplyResources(this.cbFoilRating, "cbFoilRating");
      this.cbFoilRating.Name = "cbFoilRating";
      // 
      // label17
      // 
      resources.ApplyResources(this.label17, "label17");
      this.label17.Name = "label17";
      // 
      // label18
      // 
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label19
      // 
      resources.ApplyResources(this.label19, "label19");
      this.label19.Name = "label19";
      // 
      // butSwapClubs
      // 
      resources.ApplyResources(this.butSwapClubs, "butSwapClubs");
      this.butSwapClubs.Name = "butSwapClubs";
      this.butSwapClubs.UseVisualStyleBackColor = true;
      this.butSwapClubs.Image = global::ValneTix.UI.Properties.Graphics.swap2;
      this.butSwapClubs.Click += new System.EventHandler(this.butSwapClubs_Click);
      // 
      // EditPersonForm
      // 
      this.AcceptButton = this.butOk;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.butCancel;
      this.ControlBox = false;
      this.Controls.Add(this.gbRefRatings);
      this.Controls.Add(this.cbAuth);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.gbPersonal);
      this.Controls.Add(this.gbAffiliation);
      this.Controls.Add(this.gbWeapRatings);
      this.Controls.Add(this.gbName);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EditPersonForm";
      this.ShowInTaskbar = false;
      this.gbName.ResumeLayout(false);
      this.gbName.PerformLayout();
      this.gbWeapRatings.ResumeLayout(false);
      this.gbWeapRatings.PerformLayout();
      this.gbAffiliation.ResumeLayout(false);
      this.gbPersonal.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridMemberships)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.gbRefRatings.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
