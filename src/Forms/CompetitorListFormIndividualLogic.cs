using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// This class contains the competitor list form's behavior that is
    /// specific to the case where it is being used to manage individual
    /// competitors.
    /// </summary>
    class CompetitorListFormIndividualLogic : ICompetitorsListFormLogic
    {
        private ICompetitorListView m_view;
        private CompetitorListPresenter m_pres;
        private MembershipChecker m_memCheck;
        private IAuthorityData m_authData;
        private FencerGridUtil m_gridUtil;

        public CompetitorListFormIndividualLogic(
                ICompetitorListView view,
                CompetitorListPresenter pres,
                IAuthorityData authData) 
        {
            m_view = view;
            m_pres = pres;
            m_authData = authData;
            m_gridUtil = new FencerGridUtil(authData);
            // The membership checker is built from the tournament's authority, while the grid
            // helper is built from the authority data passed in.
            m_memCheck =
                new MembershipChecker(m_pres.UnitOfWork, m_pres.Tournament.Authority);
        }

        public bool IsMemCheckAvailable { 
            // This is the same test SetupGrid uses to decide whether to add the Check Membership
            // button column.
            get { return m_memCheck.IsAuthSupported(); }
        }

        public void SetupGrid(GridManager gridMgr)
        {
            // If the MemCheck feature is available for this org + authority, then
            // show a "Check Membership" button.
            if (m_memCheck.IsAuthSupported())
            {
                // Multi-select lets one click check many selected rows, which is how
                // CheckAllMemberships receives more than one row.
                gridMgr.AddButtonColumn(
                    GridColumnID.CheckMem, "CheckMem", allowMultiSelect: true);
            }
            
            // Show the "Already Fenced" col (read-only)
            gridMgr.AddTextColumn(
                GridColumnID.AlreadyFenced,
                Strings.GridColumnHeader_AlreadyFenced,
                Strings.GridColumnDesc_AlreadyFenced);
            // Already Fenced is only ever filled in by SetGridCells, so users cannot edit it.
            gridMgr.SetColumnReadOnly(GridColumnID.AlreadyFenced, true);

            // The MaskNumber is the numeric string on the competitor's 
            // mask that is also used as their alt/duplicate ID.
            gridMgr.AddTextColumn(
                GridColumnID.MaskNumber,
                Strings.GridColumnHeader_MaskNum,
                Strings.GridColumnDesc_MaskNum
                );

            // Get the last name, 'Last' col is required and is also the 
            // col we do the default sort on:
            gridMgr.AddTextColumn(
                GridColumnID.LastName, 
                Strings.GridColumnHeader_LastName, 
                Strings.GridColumnDesc_LastName);
            gridMgr.AddTextColumn(
                GridColumnID.Suffix,
                Strings.GridColumnHeader_Suffix,
                Strings.GridColumnDesc_Suffix 
                );
            gridMgr.AddTextColumn(
                GridColumnID.FirstName,
                Strings.GridColumnHeader_FirstName,
                Strings.GridColumnDesc_FirstName);
            gridMgr.AddTextColumn(
                GridColumnID.MiddleName, 
                Strings.GridColumnHeader_MiddleName, 
                Strings.GridColumnDesc_MiddleName); 

            // Show the nickname right after the name.
            gridMgr.AddTextColumn(
                GridColumnID.NickName,
                Strings.GridColumnHeader_NickName,
                Strings.GridColumnDesc_NickName
                );

            // These calls refer to columns added above, so they must stay after those columns are
            // added.
            gridMgr.SetColumnRequired(GridColumnID.LastName); 
            gridMgr.SetColumnRequired(GridColumnID.FirstName);
            // Last name is the default sort column, and it uses its own sorter.
            gridMgr.SetColumnSorter(
                GridColumnID.LastName, new LastNameGridColumnSorter());
            gridMgr.SetSortColumn(GridColumnID.LastName);

            // Show the primary and the secondary clubs.

            // Create a combo box for the club list:
            gridMgr.AddComboBoxColumn(
                GridColumnID.ClubName,
                Strings.GridColumnHeader_PrimaryClubName,
                Strings.GridColumnDesc_PrimaryClub);
            // add a field for the club abbreviation
            gridMgr.AddTextColumn(
                GridColumnID.ClubAbbr,
                Strings.GridColumnHeader_PriClubAbbr,
                Strings.GridColumnDesc_PriClubAbbr);
            // The club abbreviation follows the chosen club, so it cannot be edited directly.
            gridMgr.SetColumnReadOnly(GridColumnID.ClubAbbr, true);

            // Set up the secondary club list:
            gridMgr.AddComboBoxColumn(
                GridColumnID.Club2Name,
                Strings.GridColumnHeader_SecondaryClubName,
                Strings.GridColumnDesc_SecondaryClub);
            // add a field for the secondary club abbreviation
            gridMgr.AddTextColumn(
                GridColumnID.Club2Abbr,
                Strings.GridColumnHeader_SecClubAbbr,
                Strings.GridColumnDesc_SecClubAbbr);
            gridMgr.SetColumnReadOnly(GridColumnID.Club2Abbr, true);

            // Set up the division drop-down if divisions are fetchable:
            IEnumerable<Division> divisions =
                m_pres.OnGetDivisions(m_authData.AuthAbbr);
            // The division column is created only when the presenter returns at least one division
            // for this authority.
            if (divisions.Any()) {
                gridMgr.AddComboBoxColumn(
                    GridColumnID.Division,
                    m_authData.AuthAbbr + " " + Strings.GridColumnHeader_Division,
                    m_authData.AuthAbbr + " " + Strings.GridColumnDesc_Division);
                gridMgr.SetComboBoxColumnItems(GridColumnID.Division, divisions, "Name");
            }

            // Set up the country combo box; this will be hidden at first:
            gridMgr.AddComboBoxColumn(
                GridColumnID.Country,
                Strings.GridColumnHeader_Country,
                Strings.GridColumnDesc_Country);
            gridMgr.SetComboBoxColumnItems(
                GridColumnID.Country,
                m_pres.OnGetCountries(true),
                "Abbreviation");

            // Set the rating grid column to handle rating;  If we don't have
            // a weapon rating factory for this org/auth, don't show the col.
            if (m_authData.WeaponRatingFactory != null) {
                // The rating column and its sorter exist only when the authority supplies a weapon
                // rating factory. The sorter uses the same factory, so both follow the same rating
                // rules.
                gridMgr.AddWeaponRatingColumn(
                    GridColumnID.WeaponRating, 0,
                    m_authData.WeaponRatingFactory, m_pres,
                    Strings.GridColumnHeader_Rating,
                    Strings.GridColumnDesc_Rating);
                gridMgr.SetColumnSorter(
                    GridColumnID.WeaponRating,
                    new WeaponRatingGridColumnSorter(
                        m_pres,
                        m_authData.WeaponRatingFactory));
            }

            // We use nullable stuff for these two, for persistence
            gridMgr.AddFloatColumn(
                GridColumnID.Rank1, true,
                Strings.GridColumnHeader_Rank,
                Strings.GridColumnDesc_PrimaryRank);
            // Rank columns use a numeric sorter so that values sort by number.
            gridMgr.SetColumnSorter(
                GridColumnID.Rank1,
                new NumericGridColumnSorter());
            gridMgr.AddFloatColumn(
                GridColumnID.Rank2, true,
                Strings.GridColumnHeader_Rank2,
                Strings.GridColumnDesc_SecondaryRank);
            gridMgr.SetColumnSorter(
                GridColumnID.Rank2, new NumericGridColumnSorter());

            // Block of person data for individuals
            gridMgr.AddDateColumn(GridColumnID.BirthDate, null,
                Strings.GridColumnHeader_Born, Strings.GridColumnDesc_Born);
            gridMgr.AddComboBoxColumn(
                GridColumnID.Gender, PersonGridUtil.kGenderStrings,
                Strings.GridColumnHeader_Gender, Strings.GridColumnDesc_Gender
            );
            gridMgr.AddMembershipColumn(
                GridColumnID.MemberNum,
                m_pres.OnGetAuthAbbrs(),
                Strings.GridColumnHeader_MemberNum,
                Strings.GridColumnDesc_MemberNum
            );
            // Show the membership as of the event day
            gridMgr.AddTextColumn(
                GridColumnID.MemberCurrent,
                Strings.GridColumnHeader_MemCurrent,
                Strings.GridColumnDesc_MemCurrent
            );
            // The current-membership mark is derived from the member number and the event date, so
            // it is read-only.
            gridMgr.SetColumnReadOnly(GridColumnID.MemberCurrent, true);
            
            // Event-specific state
            gridMgr.AddBoolColumn(
                GridColumnID.PreQual,
                Strings.GridColumnHeader_Qualified,
                Strings.GridColumnDesc_PreQualified);
            gridMgr.AddTextColumn(
                GridColumnID.RegNotes,
                Strings.GridColumnHeader_Notes,
                Strings.GridColumnDesc_Notes);

            // Restore the column states if we saved them as part of escaping
            // from a prior visitation of this event's list; Else, initial config.:
            if (!gridMgr.LoadColumns(s_persistedCols)) {
                // This block runs only when LoadColumns rejects the saved string, such as on the
                // first visit when s_persistedCols is still empty. The defaults below are then
                // saved at once, so later visits restore them instead of coming back here.
                gridMgr.SetColumnVisible(GridColumnID.Edit, true);
                gridMgr.SetColumnVisible(GridColumnID.CheckIn, true);
                // Hide the Paid cols initially:
                gridMgr.SetColumnVisible(GridColumnID.RegPaid, false);
                gridMgr.SetColumnVisible(GridColumnID.EventPaid, false);

                gridMgr.SetColumnVisible(GridColumnID.LastName, true);
                gridMgr.SetColumnVisible(GridColumnID.Suffix, false);
                gridMgr.SetColumnVisible(GridColumnID.MaskNumber, false);
                gridMgr.SetColumnVisible(GridColumnID.FirstName, true);
                gridMgr.SetColumnVisible(GridColumnID.MiddleName, false);
                gridMgr.SetColumnVisible(GridColumnID.NickName, false);
                gridMgr.SetColumnVisible(GridColumnID.ClubName, true);
                gridMgr.SetColumnVisible(GridColumnID.ClubAbbr, false);
                gridMgr.SetColumnVisible(GridColumnID.Club2Name, false);
                gridMgr.SetColumnVisible(GridColumnID.Club2Abbr, false);
                gridMgr.SetColumnVisible(GridColumnID.Division, true);
                gridMgr.SetColumnVisible(GridColumnID.Country, false);
                gridMgr.SetColumnVisible(GridColumnID.WeaponRating, true);
                gridMgr.SetColumnVisible(GridColumnID.Rank1, true);
                gridMgr.SetColumnVisible(GridColumnID.Rank2, true);
                gridMgr.SetColumnVisible(GridColumnID.BirthDate, true);
                gridMgr.SetColumnVisible(GridColumnID.Gender, false);
                gridMgr.SetColumnVisible(GridColumnID.MemberNum, true);
                gridMgr.SetColumnVisible(GridColumnID.CheckMem, true);
                gridMgr.SetColumnVisible(GridColumnID.MemberCurrent, true);
                gridMgr.SetColumnVisible(GridColumnID.AlreadyFenced, true);
                gridMgr.SetColumnVisible(GridColumnID.PreQual, true);
                gridMgr.SetColumnVisible(GridColumnID.RegNotes, true);
                // Save the initial configuration as the default.
                s_persistedCols = gridMgr.SaveColumns();
            }
        }

        public void UpdateGridColumns(GridManager gridMgr, FencingEvent ev)
        {
            // Update the ratings column to point at the current event's prim/second
            // point lists:
            if (ev.SeedStrategy.PrimaryPointList == null) {
                // With no primary point list, the rank column is disabled. Otherwise its title
                // shows the point list's abbreviation.
                gridMgr.SetColumnDisabled(GridColumnID.Rank1);
            } else {
                gridMgr.SetColumnTitle(
                    GridColumnID.Rank1, string.Format(
                    Strings.GridColumnHeader_PointRank, ev.SeedStrategy.PrimaryPointList.Abbreviation));
            }
            if (ev.SeedStrategy.SecondaryPointList == null) {
                // The secondary rank follows the same rule, using the secondary point list.
                gridMgr.SetColumnDisabled(GridColumnID.Rank2);
            } else {
                gridMgr.SetColumnTitle(
                    GridColumnID.Rank2, string.Format(
                    Strings.GridColumnHeader_PointRank, ev.SeedStrategy.SecondaryPointList.Abbreviation));
            }
            // Show the prequal col as required if it is a qualifier event.
            if (ev.IsQualifier) {
                // In a qualifier event, the pre-qualified column is required; in any other event
                // it is disabled.
                gridMgr.SetColumnRequired(GridColumnID.PreQual);
            } else {
                gridMgr.SetColumnDisabled(GridColumnID.PreQual);
            }
        }

        public DataGridViewRow CompetitorToGridRow(
                GridManager gridMgr,
                Competitor c)
        {
            DataGridViewRow row = gridMgr.CreateRow(c);
            SetGridCells(row, gridMgr);
            return row;
        }

        public void RefreshGridRow(DataGridViewRow row, GridManager gridMgr) 
        {
            // The individual is reloaded through the presenter before its cells are refilled, so
            // the row shows stored data rather than whatever the object held in memory.
            Individual ind = (Individual)row.Tag;
            m_pres.OnRefreshIndividual(ind);
            SetGridCells(row, gridMgr);
        }

        private void SetGridCells(DataGridViewRow row, GridManager gridMgr)
        {
            Individual ind = (Individual)row.Tag;

            // Update all common col values:
                if (m_gridUtil.DoesClubColNeedUpdate(gridMgr, ind.Fencer)) {
                    // The club lists are refreshed before the fencer row is filled, so that the
                    // club combo boxes already hold this fencer's clubs when the cells are set.
                    m_view.UpdateClubLists();
                }
                m_gridUtil.RefreshFencerRow(
                    m_pres.CurEvent, m_pres, row, gridMgr, ind.Fencer
                );

            // Update FencingEvent-specific columns;
            gridMgr.SetCellValue<string>(
                row, GridColumnID.MaskNumber, ind.MaskNum);
            gridMgr.SetCellValue<CheckInState>(
                row, GridColumnID.CheckIn, ind.CheckInState);
            // The registration fee comes from the presenter, while the event fee is read straight
            // from the individual.
            gridMgr.SetCellValue<float>(
                row, GridColumnID.RegPaid, m_pres.OnGetRegFeePaid(ind));
            gridMgr.SetCellValue<float>(
                row, GridColumnID.EventPaid, ind.EventFeePaid);
            gridMgr.SetCellValue<bool>(
                row, GridColumnID.PreQual, ind.PreQualified);
            gridMgr.SetCellValue<string>(
                row, GridColumnID.RegNotes, m_pres.OnGetRegNotes(ind));

            // Update the Membership col;  Note that we don't update the
            // membership state at this point.
            gridMgr.SetCellValue<string>(
                row, GridColumnID.MemberNum, (ind.Membership == null ? "" : ind.Membership.ToString())
            );
            // The "current" mark is judged against the event's date, not today. A missing
            // membership gives an empty member number and no mark.
            bool bCurrent = ind.Membership != null
                            && ind.Membership.IsCurrent(m_pres.CurEvent.DateAndTime);
            gridMgr.SetCellValue<string>(
                row, GridColumnID.MemberCurrent,
                (bCurrent ? Strings.CompetitorListForm_MembershipCurrent : "")
            );

            // Only bother to set the "Already Fenced" col if it is visible:
            if (gridMgr.IsColumnVisible(GridColumnID.AlreadyFenced)) {
                // This is only computed when the column is visible. A hidden column keeps whatever
                // value it held before, so rows must be refreshed if the column is shown later.
                bool bFenced = m_pres.CheckIfAlreadyFenced(ind.Fencer);
                gridMgr.SetCellValue<string>(
                    row, GridColumnID.AlreadyFenced,
                    bFenced ? Strings.General_Yes : Strings.General_No);
            }
        }

        public bool GridCellValidating(
                DataGridViewCell cell,
                GridColumnID colNum,
                object formattedVal,
                Competitor c) 
        {
            Individual ind = (Individual)c;
            // Validate the member number
            if (colNum == GridColumnID.MemberNum) {
                try {
                    // A member number that fails validation shows the error and returns true at
                    // once. In that case the common fencer validation below is not run for this
                    // cell.
                    m_pres.ValidateMemberNum(ind, cell.EditedFormattedValue as string);
                } catch (FTValidationException ex) {
                    UIUtil.ShowValidationError(ex);
                    return true;
                }
            }

            // Validate the rest of the cols and return value
            return m_gridUtil.OnCellValidating(
                m_pres, cell, colNum, formattedVal, ind.Fencer);
        }

        public bool GridCellValueChanged(
                Competitor c,
                DataGridViewCell cell,
                GridManager mgr,
                GridColumnID colNum)
        {
            Individual ind = (Individual)c;
            // Member number and mask number are handled fully here and return true. They never
            // reach the common fencer handler below.
            if (colNum == GridColumnID.MemberNum) {
                // The membership is stored first, and the "current" mark is then worked out again
                // by the same rule as in SetGridCells, so the two columns agree right after an
                // edit.
                m_pres.OnSetMembership(ind, cell.FormattedValue as string);
                bool bCurrent = ind.Membership != null
                                && ind.Membership.IsCurrent(
                                    m_pres.CurEvent.DateAndTime);
                mgr.SetCellValue<string>(
                    cell.DataGridView.Rows[cell.RowIndex],
                    GridColumnID.MemberCurrent,
                    (bCurrent ? Strings.CompetitorListForm_MembershipCurrent : "")
                );
                return true;
            } else if (colNum == GridColumnID.MaskNumber) {
                ind.MaskNum = cell.FormattedValue as string;
                return true;
            }

            // Only the common handler can make this method return false.
            if (!m_gridUtil.OnCellValueChanged(
                m_pres, cell, mgr, colNum, ind.Fencer, m_pres.CurEvent,
                m_pres.Tournament)) {
                return false;
            }
            return true;
        }

        public void AddCompetitors() {
            using (AddFencerForm form = new AddFencerForm(
                    m_pres.UnitOfWork, m_pres.CurEvent,
                    m_pres.Tournament.ID, 0, m_authData))
            {
                if (form.ShowDialog() == DialogResult.OK) {
                    // Fencers are added only when the dialog closes with OK; cancelling adds
                    // nothing.
                    m_pres.OnAddFencers(form.FencersToAdd);
                }
            }
        }

        public void PrintTeamForms() { 
            // Do nothing;  This form does nothing since there aren't any
            // teams at this level.
        }

        public bool ImportCompetitors()  {
            using (ImportEventRegWizard wizard = new ImportEventRegWizard(
                        m_pres.UnitOfWork,
                        m_pres.CurEvent)) {
                // The wizard's result is passed back to the caller unchanged.
                return wizard.Run();
            }
        }

        public void EditCompetitor(DataGridViewRow row) {
            Individual ind = (Individual)row.Tag;
            m_pres.OnEditPerson(ind.Fencer, row);
        }

        public void UpdateCompetitorRowAfterEdit(
                DataGridViewRow row,
                GridManager gridMgr) {
            Individual ind = (Individual)row.Tag;
            Person p = ind.Fencer;
            // The edit is completed through the presenter before the row is redrawn, so the
            // refresh shows the saved person.
            m_pres.OnEditCompetitorComplete(ind, true);

            // Force an update of all person state;
            m_gridUtil.RefreshFencerRow(
                m_pres.CurEvent, m_pres, row, gridMgr, p);
            // Re-sorting can move the row. The selection is cleared and then set on this row, so
            // that only the edited entrant stays selected.
            gridMgr.ReSortGrid();
            row.DataGridView.ClearSelection();
            row.Selected = true;
        }

        public void CheckMembership(DataGridViewRow row)
        {
            WebMembershipResponder responder = new WebMembershipResponder();
            Cursor.Current = Cursors.WaitCursor;
            if (m_memCheck.IsServiceOnline(responder))
            {
                Individual ind = (Individual)row.Tag;
                string eventCode = m_memCheck.GetQualForEventCode(m_pres.CurEvent);
                // The log is cleared after the event code is looked up and before the single
                // check, so the log shown at the end holds only this check.
                m_memCheck.ClearLog();
                bool bAbortingSync;
                string resultState;
                bool bPassed = m_memCheck.CheckMembership(
                    ind.Fencer, responder, out resultState, out bAbortingSync);
                // Pre-qualification, club lists and the row change only on a pass. A failed or
                // offline check leaves the row as it was, but the log is still shown.
                if (bPassed)
                {
                    m_pres.UpdatePreQualStatus(ind, eventCode, resultState);
                    m_view.UpdateClubLists();
                    m_view.UpdatePersonAfterEdit(ind.Fencer, row);
                }
            }
            // The cursor is reset before the log is shown, so it does not stay busy while the log
            // is on screen.
            Cursor.Current = Cursors.Default;
            responder.ShowSyncLog(m_memCheck.Log, m_pres.CurEvent);
        }

        public bool CheckAllMemberships(IEnumerable<DataGridViewRow> rows)
        {
            // This function checks all of the given competitors.

            // Returns true if we had at least one MemCheck success.
            bool bMemCheckSuccess = false;
            WebMembershipResponder responder = new WebMembershipResponder();
            // The event code is looked up once, before any row is checked, and every passing row
            // is recorded against that same code.
            string eventCode = m_memCheck.GetQualForEventCode(m_pres.CurEvent);
            Cursor.Current = Cursors.WaitCursor;
            if (m_memCheck.IsServiceOnline(responder))
            {
                // The log is cleared only once the service answers, so the log shown below covers
                // just this batch of rows. When the service is offline, the log is still shown,
                // with the offline error alone (the checker starts it afresh).
                m_memCheck.ClearLog();
                foreach (DataGridViewRow row in rows)
                {
                    Individual ind = (Individual)row.Tag;
                    bool bAbortingSync;
                    string resultState;
                    bool bPassed = m_memCheck.CheckMembership(
                        ind.Fencer, responder, out resultState, out bAbortingSync);
                    // Once the checker reports that the sync is aborting, the remaining rows are
                    // skipped, and any result for this row is ignored. Rows already handled keep
                    // their updated pre-qualification status.
                    if (bAbortingSync) {
                        // We lost the service; don't bother checking the rest;
                        // else we'll fail for every failed group.
                        break;
                    }
                    if (bPassed)
                    {
                        bMemCheckSuccess = true;
                        m_pres.UpdatePreQualStatus(ind, eventCode, resultState);
                    }
                }
            }
            Cursor.Current = Cursors.Default;
            responder.ShowSyncLog(
                m_memCheck.Log, m_pres.CurEvent);
            return bMemCheckSuccess;
        }

        public void PersistColumns(GridManager gridMgr)
        {
            // The column state is static, so it is shared by every instance of this form logic.
            // The next SetupGrid call restores this state through LoadColumns.
            s_persistedCols = gridMgr.SaveColumns();
        }

        /// <summary>
        /// This hack lets us put FIE-specific enhancements into a separate
        /// branch of the code, and have a generic ValneTix that allows
        /// this value to be set to pick up on the FIE fields for
        /// Club/Club2/Div fields, without requiring us to create patch-time
        /// differences between the functioning of the FIE and the Jr/Cadets
        /// event flavors.
        /// </summary>
        public static void ApplyFIESettings()
        {
            // We use a simple transformation to just make the FIE fields visible,
            // rather than adding a whole bunch of special logic.
            s_persistedCols = s_persistedCols
                            .Replace("ClubName/1", "ClubName/0")
                            .Replace("ClubAbbr/1", "ClubAbbr/0")
                            .Replace("Club2Name/1", "Club2Name/0")
                            .Replace("Club2Abbr/1", "Club2Abbr/0")
                            .Replace("Division/1", "Division/0")
                            .Replace("Country/0", "Country/1");
        }

        // Preference to persist the visible column state;
        // It maps the GridColumnID (as a string) to the show/hide value (0/1).
        [FTPreference("DisplayedColumns", "IndCompForm")]
        private static string s_persistedCols = string.Empty;
    }
}
