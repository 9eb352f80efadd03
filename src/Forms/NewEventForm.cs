/*
 * A tabbed wizard that collects the settings for a new event into the presenter's EventParams and
 * then has the presenter add the event. Most pages have a Refresh method that loads their controls
 * from EventParams and stores a matching Save method in m_curPageSaveFunc.
 * tabControl_SelectedIndexChanged runs that pending save before refreshing the newly selected
 * page, so edits reach EventParams whenever the user leaves a page. Choosing an event type adds or
 * removes tabs, the Next and Back buttons only move SelectedIndex, OK saves the visible page
 * before AddNewEvent, and the tab headers are owner-drawn.
 */
using System.Windows.Forms;
using ValneTix.UI.Controls;
using System.Collections.Generic;
using System;
using System.Resources;
using System.Drawing;
using ValneTix.Service;
using ValneTix.Presenters;
using ValneTix.Model.Core;
using ValneTix.Common;
using ValneTix.UI.Properties;
using System.Linq;

namespace ValneTix.UI.Forms
{
    internal partial class NewEventForm : FTForm
    {
        /// <summary>
        /// Every page reads and writes through this presenter: EventParams, Authority, Tournament,
        /// the page-visibility flags and the unit of work.
        /// </summary>
        NewEventPresenter m_pres;

        public NewEventForm(long tournID)
        {
            // m_pres is assigned before InitializeComponent because the handlers wired there, such
            // as EventType_CheckedChanged, read m_pres and may fire while the controls are being
            // set up.
            m_pres = new NewEventPresenter(tournID);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            // The combo boxes are filled before RefreshEventTypePage runs, because it sets
            // cbWheelchairCat.SelectedIndex to 0, which fails on an empty list.
            DisplayedLists.SetWheechairCategories(cbWheelchairCat);
            DisplayedLists.SetAgeLimits(cbAge, m_pres.AgeLimits, true);
            // Changing the selected tab does not load the first page at startup, so it is loaded
            // here explicitly, which also registers SaveEventTypePage.
            RefreshEventTypePage();
            
            // Level is removed for good when hidden, since no other code inserts tabPageLevel
            // again. Qual can come back through EventType_CheckedChanged, but only while
            // ShowQualPage is true.
            if (!m_pres.ShowLevelPage)
            {
                tabControl.TabPages.Remove(tabPageLevel);
            }
            if (!m_pres.ShowQualPage)
            {
                tabControl.TabPages.Remove(tabPageQual);
            }
        }

        #region EventType page management

        private void RefreshEventTypePage()
        {
            rbIndividual.Checked = !m_pres.EventParams.IsTeamEvent;
            // rbTeam stands for the relay team type only: it is checked for a team event that is
            // not a non-relay team event. The other team radios match TeamType directly.
            rbTeam.Checked = m_pres.EventParams.IsTeamEvent && !m_pres.EventParams.IsNonRelayTeamEvent;
            rbDualMeet.Checked = m_pres.EventParams.IsTeamEvent && m_pres.EventParams.TeamType == TeamType.DualMeet;
            rbSanCet.Checked = m_pres.EventParams.IsTeamEvent && m_pres.EventParams.TeamType == TeamType.SanCet;
            rbSquads.Checked = m_pres.EventParams.IsTeamEvent && m_pres.EventParams.TeamType == TeamType.Squads;

            // With no wheelchair category the combo shows its first entry but is disabled.
            // SaveEventTypePage ignores the combo while the box is unchecked.
            if (m_pres.EventParams.Wheelchair == WheelchairCategory.NotApplicable)
            {
                chkWheelchair.Checked = false;
                cbWheelchairCat.Enabled = false;
                cbWheelchairCat.SelectedIndex = 0;
            }
            else
            {
                chkWheelchair.Checked = true;
                cbWheelchairCat.Enabled = true;
                cbWheelchairCat.SelectedValue = m_pres.EventParams.Wheelchair;
            }

            // Without a valid, unexpired licence, relay team and dual meet cannot be chosen and
            // individual is forced.
            if (!ClientLicenseManager.Instance.IsValidAndUnexpired)
            {
                rbTeam.Enabled = false;
                rbTeam.Checked = false;
                rbDualMeet.Enabled = false;
                rbDualMeet.Checked = false;
                rbIndividual.Checked = true;
            }

            // For a non-relay team event only the team-type radios stay visible, so the user can
            // switch among those types but not back to individual or relay.
            if (m_pres.EventParams.IsNonRelayTeamEvent)
            {
                rbIndividual.Visible = false;
                rbTeam.Visible = false;
                chkWheelchair.Visible = false;
                cbWheelchairCat.Visible = false;
            }

            m_curPageSaveFunc = new PageSaveFunc(SaveEventTypePage);
        }


        
        /// <summary>
        /// IsTeamEvent is true when any team radio is checked. For example, rbSanCet checked gives
        /// IsTeamEvent true and TeamType SanCet. When individual is chosen, TeamType keeps its
        /// previous value.
        /// </summary>
        private void SaveEventTypePage()
        {
            m_pres.EventParams.IsTeamEvent = rbTeam.Checked || rbDualMeet.Checked || rbSanCet.Checked || rbSquads.Checked;
            if (rbTeam.Checked) m_pres.EventParams.TeamType = TeamType.RelayTeam;
            else if (rbDualMeet.Checked) m_pres.EventParams.TeamType = TeamType.DualMeet;
            else if (rbSanCet.Checked) m_pres.EventParams.TeamType = TeamType.SanCet;
            else if (rbSquads.Checked) m_pres.EventParams.TeamType = TeamType.Squads;

            if (chkWheelchair.Checked)
            {
                // SelectedValue is unboxed straight to WheelchairCategory, so the combo's values
                // must be of that type.
                m_pres.EventParams.Wheelchair = (WheelchairCategory) cbWheelchairCat.SelectedValue;
            }
            else
            {
                m_pres.EventParams.Wheelchair = WheelchairCategory.NotApplicable;
            }
        }

        /// <summary>
        /// Rebuilds the tab list to match the chosen event type. Any team type drops Qual.
        /// Individual puts Qual back after Format, or after Level when Format is absent.
        /// </summary>
        private void EventType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTeam.Checked || rbDualMeet.Checked || rbSanCet.Checked || rbSquads.Checked)
            {
                if (tabControl.TabPages.Contains(tabPageQual)) tabControl.TabPages.Remove(tabPageQual);
            }
            else if (m_pres.ShowQualPage && !tabControl.TabPages.Contains(tabPageQual))
            {
                var idx = tabControl.TabPages.IndexOf(tabPageFormat);
                if (idx == -1) idx = tabControl.TabPages.IndexOf(tabPageLevel);
                tabControl.TabPages.Insert(idx+1, tabPageQual);
            }

            // Non-relay team types keep only the type, start time, gender and, if present, level
            // tabs. They also hide the check-in and fee controls and retitle the time tab.
            if (rbDualMeet.Checked || rbSanCet.Checked || rbSquads.Checked)
            {
                if (tabControl.TabPages.Contains(tabPageWeapon)) tabControl.TabPages.Remove(tabPageWeapon);
                if (tabControl.TabPages.Contains(tabPageAge)) tabControl.TabPages.Remove(tabPageAge);
                if (tabControl.TabPages.Contains(tabPageSeeding)) tabControl.TabPages.Remove(tabPageSeeding);
                if (tabControl.TabPages.Contains(tabPageFormat)) tabControl.TabPages.Remove(tabPageFormat);
                if (tabControl.TabPages.Contains(tabPageRules)) tabControl.TabPages.Remove(tabPageRules);

                label2.Visible = false;
                durCheckIn.Visible = false; 
                label5.Visible = false;
                label6.Visible = false;
                txtEventFee.Visible = false;
                tabPageTimeFee.Text = "Start Time";
            }
            else
            {
                // The tab title is read again from this form's resources, so it returns to the
                // designer text in the current culture.
                label2.Visible = durCheckIn.Visible = label5.Visible = label6.Visible = txtEventFee.Visible = true;
                tabPageTimeFee.Text = new System.ComponentModel.ComponentResourceManager(typeof(NewEventForm)).GetString("tabPageTimeFee.Text");
                // Each tab is inserted after a neighbour that exists at that moment, so the order
                // of these blocks matters. Worked case, switching from dual meet to individual:
                // Qual goes after Level, then Seeding after Level, Format after Seeding and Rules
                // after Qual. That gives Level, Seeding, Format, Qual, Rules.
                if (!tabControl.TabPages.Contains(tabPageWeapon))
                {
                    var idx = tabControl.TabPages.IndexOf(tabPageTimeFee);
                    tabControl.TabPages.Insert(idx + 1, tabPageWeapon);
                }
                if (!tabControl.TabPages.Contains(tabPageAge))
                {
                    var idx = tabControl.TabPages.IndexOf(tabPageGender);
                    tabControl.TabPages.Insert(idx + 1, tabPageAge);
                }
                if (!tabControl.TabPages.Contains(tabPageSeeding))
                {
                    var idx = tabControl.TabPages.IndexOf(tabPageLevel);
                    if (idx == -1) idx = tabControl.TabPages.IndexOf(tabPageAge);
                    tabControl.TabPages.Insert(idx + 1, tabPageSeeding);
                }

                if (!tabControl.TabPages.Contains(tabPageFormat))
                {
                    var idx = tabControl.TabPages.IndexOf(tabPageSeeding);
                    tabControl.TabPages.Insert(idx + 1, tabPageFormat);
                }
                if (!tabControl.TabPages.Contains(tabPageRules))
                {
                    var idx = tabControl.TabPages.IndexOf(tabPageQual); // try to make it right after Quals if applicable
                    if (idx == -1) idx = tabControl.TabPages.IndexOf(tabPageFormat);
                    tabControl.TabPages.Insert(idx + 1, tabPageRules);
                }
            }
        }
        private void chkWheelchair_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the category combo usable only while the wheelchair box is ticked.
            cbWheelchairCat.Enabled = chkWheelchair.Checked;
        }

        #endregion


        #region Time and Fees

        private void RefreshTimeFeesPage()
        {
            // Both pickers get the same DateTime. The time picker shows only the time through its
            // custom format and up-down style.
            dtEventDate.Value = m_pres.EventParams.DateAndTime;
            dtEventTime.Value = m_pres.EventParams.DateAndTime;
            durCheckIn.Duration = m_pres.EventParams.RegDuration;
            // The fee is shown as currency in the current culture, for example 25 as "$25.00"
            // under en-US. SaveTimeFeesPage parses it back with the same culture.
            txtEventFee.Text = m_pres.EventParams.EntryFee.ToString("c");

            m_curPageSaveFunc = new PageSaveFunc(SaveTimeFeesPage);
        }
        private void SaveTimeFeesPage()
        {
            // The day comes from dtEventDate and the hour and minute from dtEventTime, with
            // seconds set to zero. A chosen day plus 09:30 on the time picker saves that day at
            // 09:30:00.
            m_pres.EventParams.DateAndTime = new DateTime(dtEventDate.Value.Year, dtEventDate.Value.Month,
                                                          dtEventDate.Value.Day, dtEventTime.Value.Hour,
                                                          dtEventTime.Value.Minute, 0);
            m_pres.EventParams.RegDuration = durCheckIn.Duration;
            float entryFee;
            // NumberStyles.Currency accepts the currency symbol and separators. If parsing fails,
            // TryParse leaves entryFee at 0, so unreadable text is saved as a zero fee.
            float.TryParse(txtEventFee.Text.Trim(), System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.CurrentCulture, out entryFee);
            m_pres.EventParams.EntryFee = entryFee;
        }
        #endregion

        #region Weapon Page

        private void RefreshWeaponPage()
        {
            rbFoil.Checked = m_pres.EventParams.Weapon == Weapon.Foil;
            rbEpee.Checked = m_pres.EventParams.Weapon == Weapon.Epee;
            rbSaber.Checked = m_pres.EventParams.Weapon == Weapon.Saber;
            m_curPageSaveFunc = new PageSaveFunc(SaveWeaponPage);
        }
        private void SaveWeaponPage()
        {
            // When neither Foil nor Epee is checked, Saber is saved, including the case where no
            // radio is checked at all.
            if (rbFoil.Checked) m_pres.EventParams.Weapon = Weapon.Foil;
            else if (rbEpee.Checked) m_pres.EventParams.Weapon = Weapon.Epee;
            else m_pres.EventParams.Weapon = Weapon.Saber;
        }

        #endregion

        #region Gender Page

        private void RefreshGenderPage()
        {
            rbMixed.Checked = m_pres.EventParams.GenderMix == GenderMix.Mixed;
            rbMen.Checked = m_pres.EventParams.GenderMix == GenderMix.Men;
            rbWomen.Checked = m_pres.EventParams.GenderMix == GenderMix.Women;
            // Mixed is not offered for non-relay team events.
            rbMixed.Visible = !m_pres.EventParams.IsNonRelayTeamEvent;

            m_curPageSaveFunc = new PageSaveFunc(SaveGenderPage);
        }

        private void SaveGenderPage()
        {
            // If no radio is checked, GenderMix keeps its previous value.
            if (rbMixed.Checked) m_pres.EventParams.GenderMix = GenderMix.Mixed;
            else if (rbMen.Checked) m_pres.EventParams.GenderMix = GenderMix.Men;
            else if (rbWomen.Checked) m_pres.EventParams.GenderMix = GenderMix.Women;
        }

        #endregion

        #region Age Page

        private void RefreshAgePage()
        {
            // An event without an age limit shows the first list entry with the youth box off and
            // disabled.
            if (m_pres.EventParams.AgeLimit == null)
            {
                // not evented with age limits
                cbAge.SelectedIndex = 0;
                chkYouthCircuit.Checked = false;
                chkYouthCircuit.Enabled = false;
            }
            else
            {
                // Setting SelectedValue raises cbAge_SelectedIndexChanged, which sets the youth
                // box's Enabled state from the selected age.
                cbAge.SelectedValue = m_pres.EventParams.AgeLimit;
            }

            chkYouthCircuit.Checked = m_pres.EventParams.YouthEvent;

            // The youth-circuit box appears only when the authority abbreviation is "USFA" and the
            // event is individual. Otherwise it is hidden and cleared, so SaveAgePage writes
            // false.
            if (m_pres.Authority.Abbreviation != "USFA" || m_pres.EventParams.IsTeamEvent)
            {
                chkYouthCircuit.Visible = false;
                chkYouthCircuit.Checked = false;
            }
            else
            {
                chkYouthCircuit.Visible = m_pres.Authority.Abbreviation == "USFA"; // hide it unless it is USFA
            }

            m_curPageSaveFunc = new PageSaveFunc(SaveAgePage);
        }

        private void cbAge_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgeLimit age = cbAge.SelectedValue as AgeLimit;
            // Youth circuit applies only to USFA individual events with age limit Y14, Y12 or Y10.
            // Picking, say, an open age clears and disables the box.
            bool enable = m_pres.Authority.Abbreviation == "USFA" && age != null && !m_pres.EventParams.IsTeamEvent
                && (age.Abbreviation == "Y14" || age.Abbreviation == "Y12" || age.Abbreviation == "Y10");

            chkYouthCircuit.Enabled = enable;
            if (!enable) chkYouthCircuit.Checked = false;
        }
        private void SaveAgePage()
        {
            // The as-cast gives null when the selected entry is not an AgeLimit, which stores no
            // age limit.
            m_pres.EventParams.AgeLimit = cbAge.SelectedValue as AgeLimit;
            m_pres.EventParams.YouthEvent = chkYouthCircuit.Checked;
        }

        #endregion

        #region Level Page

        private void RefreshLevelPage()
        {
            // Each UsfaEventLevel value maps to one radio, and Open stands for NoDivisions.
            // SaveLevelPage leaves EventLevel unchanged if none is checked.
            rbOpen.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.NoDivisions;
            rbUnrated.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.Unrated;
            rbEUnder.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.E_Under;
            rbDiv3.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.III;
            rbDiv2.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.II;
            rbDiv1.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.I;
            rbDiv1a.Checked = m_pres.EventParams.EventLevel == UsfaEventLevel.IA;

            m_curPageSaveFunc = new PageSaveFunc(SaveLevelPage);
        }
        private void SaveLevelPage()
        {
            if (rbOpen.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.NoDivisions;
            else if (rbUnrated.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.Unrated;
            else if (rbEUnder.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.E_Under;
            else if (rbDiv3.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.III;
            else if (rbDiv2.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.II;
            else if (rbDiv1.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.I;
            else if (rbDiv1a.Checked) m_pres.EventParams.EventLevel = UsfaEventLevel.IA;
        }
        #endregion

        #region Seeding page
        private void RefreshSeedingPage()
        {
            String desc = SeedStrategyDescription.Build(m_pres.EventParams.SeedStrategy, m_pres.Authority);
            lblSeeding.Text = desc;

            // No save function is set because butSeeding_Click writes SeedStrategy directly, so
            // leaving this page has nothing to copy.
            m_curPageSaveFunc = null;
        }

        private void butSeeding_Click(object sender, EventArgs e)
        {
            SeedStrategy newStrategy;
            // The seeding wizard is disposed right after Run returns. A null result keeps the
            // current strategy and description.
            using (SeedingWizard w = new SeedingWizard(m_pres.UnitOfWork, m_pres.Tournament, m_pres.EventParams.IsTeamEvent))
            {
                newStrategy = w.Run();
            }

            if (newStrategy != null)
            {
                m_pres.EventParams.SeedStrategy = newStrategy;
                String desc = SeedStrategyDescription.Build(m_pres.EventParams.SeedStrategy, m_pres.Authority);
                lblSeeding.Text = desc;
            }
        }
        #endregion

        #region Format Page
        private void RefreshFormatPage()
        {
            lblFormat.Text = EventTemplateDescription.BuildSummary(m_pres.EventParams.FormatID);
            chkAutoFormat.Checked = m_pres.EventParams.AutoFormat;

            if (!ClientLicenseManager.Instance.IsValidAndUnexpired)
            {
                // Without a valid licence the format cannot be changed, though the auto-format box
                // stays editable.
                butFormat.Enabled = false;
            }

            m_curPageSaveFunc = new PageSaveFunc(SaveFormatPage);
        }

        private void SaveFormatPage()
        {
            // Only AutoFormat is copied on leaving the page, because butFormat_Click writes
            // FormatID as soon as a format is chosen.
            m_pres.EventParams.AutoFormat = chkAutoFormat.Checked;
        }

        private void butFormat_Click(object sender, EventArgs e)
        {
            SelectEventFormatForm f = new SelectEventFormatForm(m_pres.EventParams.FormatID);
            using (f)
            {
                // Any dialog result other than Cancel accepts the selected format and refreshes
                // the summary.
                if (f.ShowDialog() != DialogResult.Cancel)
                {
                    m_pres.EventParams.FormatID = f.SelectedFormatID;
                    lblFormat.Text = EventTemplateDescription.BuildSummary(m_pres.EventParams.FormatID);
                }
            }
        }
        #endregion

        #region Qualification Page
        /// <summary>
        /// The overrides run in this order: the stored rule or none, then mixed gender, then the
        /// licence. A later check can undo an earlier one, so an unlicensed user always ends with
        /// No selected and Yes disabled. Worked case, licensed, non-mixed, QualRuleID 0: No
        /// checked, combo disabled on its first entry, Yes enabled.
        /// </summary>
        private void RefreshQualPage()
        {
            // Load list of forms
            cbQualFor.Items.Clear();
            // The combo holds the rule objects themselves, sorted by Name and rebuilt on every
            // visit. SaveQualPage casts SelectedItem back to QualificationRule.
            cbQualFor.Items.AddRange(QualificationRules.AllRules.OrderBy(qr => qr.Name).ToArray());

            if (QualificationRules.AllRules.Any() == false)
            {
                // If qual rules have not been chosen,
                // ensure that the user does not lie about using qual rules.
                rbQualNo.Checked = true;
                cbQualFor.Enabled = false;
                rbQualYes.Enabled = false;
            }
            else
            {
                if (m_pres.EventParams.QualRuleID == 0)
                {
                    rbQualNo.Checked = true;
                    cbQualFor.Enabled = false;
                    // Index 0 exists here because this branch runs only when at least one rule
                    // exists.
                    cbQualFor.SelectedIndex = 0;
                }
                else
                {
                    rbQualYes.Checked = true;
                    cbQualFor.Enabled = true;
                    var qual = QualificationRules.GetRule(m_pres.EventParams.QualRuleID);
                    cbQualFor.SelectedItem = qual;
                }

                if (m_pres.EventParams.GenderMix == GenderMix.Mixed)
                {
                    rbQualNo.Checked = true;
                    cbQualFor.Enabled = false;
                    rbQualYes.Enabled = false;
                }
                else
                {
                    rbQualYes.Enabled = true;
                    cbQualFor.Enabled = rbQualYes.Checked;
                }
            }

            // This runs whether or not rules exist, so a mixed event always shows the warning
            // label and is held at No.
            if (m_pres.EventParams.GenderMix == GenderMix.Mixed)
            {
                lblNoMixedQual.Visible = true;
                rbQualNo.Checked = true;
                rbQualYes.Enabled = false;
            }
            else
            {
                lblNoMixedQual.Visible = false;
                rbQualYes.Enabled = true;
            }

            if (!ClientLicenseManager.Instance.IsValidAndUnexpired)
            {
                rbQualNo.Checked = true;
                cbQualFor.Enabled = false;
                rbQualYes.Enabled = false;
            }

            m_curPageSaveFunc = new PageSaveFunc(SaveQualPage);
        }

        private void SaveQualPage()
        {
            // A QualRuleID of 0 means no qualification. It is stored when No is chosen or no rule
            // is selected.
            var qual = cbQualFor.SelectedItem as QualificationRule;
            if (rbQualYes.Checked && qual != null)
            {
                m_pres.EventParams.QualRuleID = qual.ID;
            }
            else
            {
                m_pres.EventParams.QualRuleID = 0;
            }
        }

        private void rbQualYes_CheckedChanged(object sender, EventArgs e)
        {
            cbQualFor.Enabled = rbQualYes.Checked;
        }


        #endregion

        #region Event Rules Page
        private void RefreshRulesPage()
        {
            chkScratchExcluded.Checked = m_pres.EventParams.ScratchExcluded;
            chkAflRules.Checked = m_pres.EventParams.UseAflRules;

            m_curPageSaveFunc = new PageSaveFunc(SaveRulesPage);
        }
        private void SaveRulesPage()
        {
            m_pres.EventParams.UseAflRules = chkAflRules.Checked;
            m_pres.EventParams.ScratchExcluded = chkScratchExcluded.Checked;
        }


        #endregion

        #region Tabs handling

        /// <summary>
        /// Holds the Save method of the page currently shown. It is set by that page's Refresh, and
        /// null means leaving the page saves nothing.
        /// </summary>
        delegate void PageSaveFunc();
        PageSaveFunc m_curPageSaveFunc;


        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pending save belongs to the page being left, so it must run before the Refresh
            // below replaces m_curPageSaveFunc.
            if (m_curPageSaveFunc != null) m_curPageSaveFunc();

            TabPage selTab = tabControl.SelectedTab;
            if (selTab == tabPageEventType) RefreshEventTypePage();
            else if (selTab == tabPageTimeFee) RefreshTimeFeesPage();
            else if (selTab == tabPageWeapon) RefreshWeaponPage();
            else if (selTab == tabPageGender) RefreshGenderPage();
            else if (selTab == tabPageAge) RefreshAgePage();
            else if (selTab == tabPageLevel) RefreshLevelPage();
            else if (selTab == tabPageSeeding) RefreshSeedingPage();
            else if (selTab == tabPageQual) RefreshQualPage();
            else if (selTab == tabPageRules) RefreshRulesPage();
            else if (selTab == tabPageFormat) RefreshFormatPage();
        }
        #endregion

        #region Buttons handling


        private void butOk_Click(object sender, EventArgs e)
        {
            // Pressing OK does not change tabs, so the visible page is saved here before the event
            // is created. Setting DialogResult then closes the modal form.
            if (m_curPageSaveFunc != null) m_curPageSaveFunc();

            m_pres.AddNewEvent();
            this.DialogResult = DialogResult.OK;
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            // The new index raises SelectedIndexChanged, so Next and Back save and refresh through
            // the same path as clicking a tab. On the last page Next does nothing.
            int i = tabControl.SelectedIndex;
            if (i < tabControl.TabCount - 1) tabControl.SelectedIndex = i + 1;
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            int i = tabControl.SelectedIndex;
            // On the first page Back does nothing.
            if (i > 0) tabControl.SelectedIndex = i - 1;
        }

        #endregion

        #region Tab header drawing
        // HACK: The following mess is used to give color to the tabs.

        static Color s_tabLight = Color.FromArgb(252, 252, 252);
        /// <summary>
        /// Light fills the selected tab and the right end of the gradient on the others; dark is
        /// the gradient's left end.
        /// </summary>
        static Color s_tabDark = Color.FromArgb(207, 207, 207);


        /// <summary>
        /// Runs because the designer sets OwnerDrawFixed. The selected tab gets a flat light fill,
        /// and the others get a left-to-right gradient from dark to light at angle 0.
        /// </summary>
        private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush b;
            if (e.State == DrawItemState.Selected)
            {
                b = new SolidBrush(s_tabLight);
            }
            else
            {
                b = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, s_tabDark, s_tabLight, 0f);
            }

            // The brush is created per draw call and disposed here.
            using (b)
            {
                e.Graphics.FillRectangle(b, e.Bounds);
            }

            String tabText = tabControl.TabPages[e.Index].Text;
            SizeF sz = e.Graphics.MeasureString(tabText, tabControl.Font);
            float x = e.Bounds.Left + 6;
            // The text sits 6 pixels in from the left and is centred vertically. For bounds 20
            // high and text 14 high, it starts 3 pixels below the top.
            float y = e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2;
            e.Graphics.DrawString(tabText, tabControl.Font, Brushes.Black, x, y);
        }
        #endregion
    }
}
