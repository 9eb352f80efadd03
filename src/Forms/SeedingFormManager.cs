using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Reports;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;

namespace ValneTix.UI.Forms
{
    using UI = ValneTix.UI.Properties;

    /// <summary>
    /// Common code for populating and managing the DataGridView in the Seeding forms
    /// (Ind and Team).
    /// </summary>
    internal class SeedingFormManager
    {
        public SeedingFormManager(Form form, InitialSeedingPresenter pres)
        {
            m_parentForm = form;
            m_pres = pres;
        }

        /// <summary>
        /// Initialze the grid and related buttons for the Seeding Individual and Team forms.
        /// </summary>
        /// <param name="grid"></param>
        public void Initialize(DataGridView grid, Button butPrint, Button butSave)
        {
            // Show a wait cursor while the columns are built and the rows filled, then restore the
            // default cursor.
            Cursor.Current = Cursors.WaitCursor;
            // Each call starts from a new GridManager, so column setup from a previous Initialize
            // is not carried over.
            m_gridMgr = new GridManager();

            if (m_pres.IsTeamEvent)
                InitTeamGrid(grid);
            else
                InitIndividualGrid(grid, m_pres.SeededCompetitors);

            Cursor.Current = Cursors.Default;

            // Notifications from the parent form (note: these handlers are not removed so the
            // parent form MUST self-Dispose or this class will leak.
            m_parentForm.Closing += OnFormClosing;

            // print and save
            butPrint.Click += OnPrintClick;
            butSave.Click += OnSaveClick;
        }

        /// <summary>
        /// Call this only after Initialize. Each item must be an Individual, or a Team for a team
        /// event, because the foreach loops cast every item and throw InvalidCastException on a
        /// mismatch.
        /// </summary>
        public void PopulateGrid(DataGridView grid, IEnumerable<Competitor> comps)
        {
            if (m_pres.IsTeamEvent)
                PopulateTeamGrid(grid, comps);
            else
                PopulateIndividualGrid(grid, comps);
        }

        #region Methods concerning the seeding grid (DataGridView)
        /// <summary>
        /// Initialize the columns for Individuals.  Any changes here should be accompanied
        /// by changes to SeedingForm.Tab-Header.txt; the text file used to generate the
        /// Final Results report.
        /// </summary>
        private void InitIndividualGrid(DataGridView grid, IEnumerable<Competitor> comps)
        {
            // create a grid and allow:
            // multi-select
            // row-select
            // fonts
            m_gridMgr.InitialzeGrid(grid, true, true, GridManager.GridFontSize.Small);

            m_gridMgr.AddTextColumn(GridColumnID.Protected, UI.Strings.GridColumnHeader_Protected, UI.Strings.GridColumnDesc_Protected);
            m_gridMgr.SetColumnFillWeight(GridColumnID.Protected, 2);

            // build the grid
            m_gridMgr.AddTextColumn(GridColumnID.FullName, UI.Strings.GridColumnHeader_CompName, UI.Strings.GridColumnDesc_CompName);
            // FullName is marked required, as TeamName is in the team grid.
            m_gridMgr.SetColumnFillWeight(GridColumnID.FullName, 20);
            m_gridMgr.SetColumnRequired(GridColumnID.FullName);

            m_gridMgr.AddTextColumn(GridColumnID.ClubName, UI.Strings.GridColumnHeader_Clubs, UI.Strings.GridColumnDesc_Clubs);
            m_gridMgr.SetColumnFillWeight(GridColumnID.ClubName, 15);

            // skip division for events with none
            if (m_pres.HasDivisions)
            {
                // The Division cell is still filled for every row in IndividualToGridRow, even
                // when this column is not added.
                m_gridMgr.AddTextColumn(GridColumnID.Division, UI.Strings.GridColumnHeader_Division, UI.Strings.GridColumnDesc_Division);
                m_gridMgr.SetColumnFillWeight(GridColumnID.Division, 10);
            }

            m_gridMgr.AddTextColumn(GridColumnID.Country, UI.Strings.GridColumnHeader_Country, UI.Strings.GridColumnDesc_Country);
            m_gridMgr.SetColumnFillWeight(GridColumnID.Country, 7);

            // hide weapon rating columns for the USA since it's not used
            if (m_pres.AuthData.WeaponRatingFactory != null)
            {
                // The same null check on WeaponRatingFactory picks the unrated text in
                // IndividualToGridRow.
                m_gridMgr.AddTextColumn(GridColumnID.WeaponRating, UI.Strings.GridColumnHeader_Rating, UI.Strings.GridColumnDesc_Rating);
                m_gridMgr.SetColumnFillWeight(GridColumnID.WeaponRating, 5);
            }
            
            m_gridMgr.AddFloatColumn(GridColumnID.Rank1, true, UI.Strings.GridColumnHeader_Rank, UI.Strings.GridColumnDesc_PrimaryRank);
            m_gridMgr.SetColumnFillWeight(GridColumnID.Rank1, 10);
            
            m_gridMgr.AddFloatColumn(GridColumnID.Rank2, true, UI.Strings.GridColumnHeader_Rank2, UI.Strings.GridColumnDesc_SecondaryRank);
            m_gridMgr.SetColumnFillWeight(GridColumnID.Rank2, 10);

            // load saved pref for columns that are displayed/sorted
            if (!m_gridMgr.LoadColumns(s_persistedColsInd))
            {
                // special case for FIE - some columns are not displayed
                m_gridMgr.SetColumnVisible(GridColumnID.Protected, true);
                // Defaults are used when no saved layout loads, for example on first run while the
                // preference is still "". Country starts hidden; ApplyFIESettings turns it on. The
                // defaults are saved right away so the next form that opens finds a layout.
                m_gridMgr.SetColumnVisible(GridColumnID.FullName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.ClubName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Division, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Country, false);
                m_gridMgr.SetColumnVisible(GridColumnID.WeaponRating, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Rank1, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Rank2, true);

                // reset the prefs for next time we run
                s_persistedColsInd = m_gridMgr.SaveColumns();
            }

            // finally hide the ranks if we didn't really use ranks
            if (m_pres.SeedStrategy.PrimaryPointList == null)
                m_gridMgr.SetColumnDisabled(GridColumnID.Rank1);
            else
            {
                // This runs after the saved layout is loaded, so the current strategy sets the
                // rank column state. The title is the list abbreviation, a space, then the rank
                // header: "ABC" and "Rank" give "ABC Rank".
                m_gridMgr.SetColumnTitle(GridColumnID.Rank1, m_pres.SeedStrategy.PrimaryPointList.Abbreviation + " " + UI.Strings.GridColumnHeader_Rank);
                m_gridMgr.SetColumnRequired(GridColumnID.Rank1);
            }

            // Same rule for the secondary list: no list disables Rank2; otherwise it is titled and
            // marked required.
            if (m_pres.SeedStrategy.SecondaryPointList == null)
                m_gridMgr.SetColumnDisabled(GridColumnID.Rank2);
            else
            {
                m_gridMgr.SetColumnTitle(GridColumnID.Rank2, m_pres.SeedStrategy.SecondaryPointList.Abbreviation + " " + UI.Strings.GridColumnHeader_Rank);
                m_gridMgr.SetColumnRequired(GridColumnID.Rank2);
            }

            // make it a read only grid, but the above column state retained
            m_gridMgr.SetGridUnsortable();

            // Rows come from the competitors passed in; the team path reads
            // m_pres.SeededCompetitors itself.
            PopulateIndividualGrid(grid, comps);
        }

        /// <summary>
        /// Clears the grid first, so an empty sequence leaves the grid with no rows. Rows are
        /// collected into a list and added with one AddRange call, not one call per row.
        /// </summary>
        private void PopulateIndividualGrid(DataGridView grid, IEnumerable<Competitor> comps)
        {
            // clear out the old rows
            grid.Rows.Clear();

            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (Individual comp in comps)
            {
                DataGridViewRow row = IndividualToGridRow(comp);
                rows.Add(row);
            }
            grid.Rows.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Converts an individual to a row in the grid.
        /// </summary>
        /// <param name="ind"></param>
        /// <returns></returns>
        private DataGridViewRow IndividualToGridRow(Individual ind)
        {
            DataGridViewRow row = m_gridMgr.CreateRow(ind);
            // The unrated text is "" when there is no rating factory. The rating column is not
            // added in that case.
            string strUnrated = m_pres.AuthData.WeaponRatingFactory != null ? m_pres.AuthData.WeaponRatingFactory.UnratedStr : "";

            // A protected competitor shows "P"; all others show an empty cell.
            m_gridMgr.SetCellValue(row, GridColumnID.Protected, ind.ProtectedInSeeding ? "P" : "");
            m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.MakeLongName(ind.Fencer));
            m_gridMgr.SetCellValue(row, GridColumnID.ClubName, ClubNameBuilder.Build(ind.Club1, ind.Club2, false));
            m_gridMgr.SetCellValue(row, GridColumnID.Division, ind.Division == null ? "" : ind.Division.Abbreviation);
            m_gridMgr.SetCellValue(row, GridColumnID.Country, ind.Country == null ? "" : ind.Country.Abbreviation);
            // A competitor with no rating in the event shows the unrated text.
            m_gridMgr.SetCellValue(row, GridColumnID.WeaponRating, ind.RatingInEvent == null ? strUnrated : ind.RatingInEvent.ToString());
            m_gridMgr.SetCellValue(row, GridColumnID.Rank1, ind.PrimaryRankInEvent);
            m_gridMgr.SetCellValue(row, GridColumnID.Rank2, ind.SecondaryRankInEvent);

            return row;
        }



        /// <summary>
        /// Intialize team columns.  Any changes here should be accompanied by changes
        /// to SeedingForm.Tab-Header.txt; the text file used to gerenate the Final Results
        /// report.
        /// </summary>
        private void InitTeamGrid(DataGridView grid)
        {
            // create a grid allow:
            // multi-select
            // row-select
            // fonts
            m_gridMgr.InitialzeGrid(grid, true, true, GridManager.GridFontSize.Small);

            // keep things kind of sorted so that these column adds are in the order we want to view them
            // create all columns. they are automatically added at right.
            m_gridMgr.AddTextColumn(GridColumnID.TeamName, UI.Strings.GridColumnHeader_TeamName, UI.Strings.GridColumnDesc_TeamName);
            m_gridMgr.SetColumnFillWeight(GridColumnID.TeamName, 20);
            m_gridMgr.SetColumnRequired(GridColumnID.TeamName);
            // If this is is a normal team event (versus a relay) don't show the individual members; they are not controlled
            // by the strategy.
            if (!m_pres.Event.IsNonRelayTeamEvent)
            {
                m_gridMgr.AddTextColumn(GridColumnID.TeamMembers, UI.Strings.GridColumnHeader_TeamMembers, UI.Strings.GridColumnDesc_TeamMembers);
                m_gridMgr.SetColumnFillWeight(GridColumnID.TeamMembers, 25);
            }
            m_gridMgr.AddTextColumn(GridColumnID.ClubName, UI.Strings.GridColumnHeader_TeamClub, UI.Strings.GridColumnDesc_TeamClub);
            m_gridMgr.SetColumnFillWeight(GridColumnID.ClubName, 15);
            m_gridMgr.AddTextColumn(GridColumnID.ClubAbbr, UI.Strings.GridColumnHeader_TeamClubAbbr, UI.Strings.GridColumnDesc_TeamClubAbbr);
            m_gridMgr.SetColumnFillWeight(GridColumnID.ClubAbbr, 10);
            if (m_pres.HasDivisions)
            {
                // Unlike the individual grid, the Division description here starts with the event
                // authority's abbreviation.
                m_gridMgr.AddTextColumn(GridColumnID.Division, UI.Strings.GridColumnHeader_Division, m_pres.EventAuthority.Abbreviation + " " + UI.Strings.GridColumnDesc_Division);
                m_gridMgr.SetColumnFillWeight(GridColumnID.Division, 10);
            }
            m_gridMgr.AddTextColumn(GridColumnID.Country, UI.Strings.GridColumnHeader_Country, UI.Strings.GridColumnDesc_Country);
            m_gridMgr.SetColumnFillWeight(GridColumnID.Country, 7);
            
            // Some team events use a 'TeamRank' (a rank calculated from the individuals) instead of a team
            // points (a value summed from the individuals).  If the strategy uses team rank the points column will be hidden
            // but we return either pts or rank depending on the strategy in post fetch.
            if (m_pres.Event.SeedStrategy.UsesTeamRank)
            {
                // Only one of TeamRank or TeamPoints is added for a given strategy. Both are still
                // set visible in the defaults and both are filled in TeamToGridRow.
                m_gridMgr.AddFloatColumn(GridColumnID.TeamRank, true, UI.Strings.GridColumnHeader_TeamRank, UI.Strings.GridColumnDesc_TeamRank);
                m_gridMgr.SetColumnRequired(GridColumnID.TeamRank);
                m_gridMgr.SetColumnFillWeight(GridColumnID.TeamRank, 10);
            }
            else
            {
                m_gridMgr.AddFloatColumn(GridColumnID.TeamPoints, false, UI.Strings.GridColumnHeader_TeamPoints, UI.Strings.GridColumnDesc_TeamPoints);
                m_gridMgr.SetColumnFillWeight(GridColumnID.TeamPoints, 10);
                m_gridMgr.SetColumnRequired(GridColumnID.TeamPoints);
            }

            // load in saved settings from last run
            if (!m_gridMgr.LoadColumns(s_persistedColsTeam))
            {
                // special case for USA and FIE - some columns are not displayed
                m_gridMgr.SetColumnVisible(GridColumnID.TeamName, true);
                // Defaults are used when no saved team layout loads. They are then saved at once
                // for the next run.
                m_gridMgr.SetColumnVisible(GridColumnID.TeamMembers, true);
                m_gridMgr.SetColumnVisible(GridColumnID.ClubName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.ClubAbbr, false);
                m_gridMgr.SetColumnVisible(GridColumnID.Division, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Country, false);
                m_gridMgr.SetColumnVisible(GridColumnID.TeamRank, true);
                m_gridMgr.SetColumnVisible(GridColumnID.TeamPoints, true);

                // reset the prefs for next time we run
                s_persistedColsTeam = m_gridMgr.SaveColumns();
            }

            // make it a read only grid, but the above column state retained
            m_gridMgr.SetGridUnsortable();

            PopulateTeamGrid(grid, m_pres.SeededCompetitors);
        }

        private void PopulateTeamGrid(DataGridView grid, IEnumerable<Competitor> comps)
        {
            // clear out the old rows
            grid.Rows.Clear();

            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (Team team in comps)
            {
                DataGridViewRow row = TeamToGridRow(team);
                rows.Add(row);
            }
            grid.Rows.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Converts a team to a row in the grid.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private DataGridViewRow TeamToGridRow(Team t)
        {
            DataGridViewRow row = m_gridMgr.CreateRow(t);

            m_gridMgr.SetCellValue(row, GridColumnID.TeamName, t.Name);
            // The member list is built for every team, even when the TeamMembers column was not
            // added.
            m_gridMgr.SetCellValue(row, GridColumnID.TeamMembers, TeamMemberListBuilder.BuildMemberList(t));
            // Only Club1 is shown. A team with no Club1 gets empty name and abbreviation cells.
            m_gridMgr.SetCellValue(row, GridColumnID.ClubName, t.Club1 == null ? "" : t.Club1.Name);
            m_gridMgr.SetCellValue(row, GridColumnID.ClubAbbr, t.Club1 == null ? "" : t.Club1.ShortName);
            m_gridMgr.SetCellValue(row, GridColumnID.Division, t.Division == null ? "" : t.Division.Abbreviation);
            m_gridMgr.SetCellValue(row, GridColumnID.Country, t.Country == null ? "" : t.Country.Abbreviation);
            m_gridMgr.SetCellValue(row, GridColumnID.TeamPoints, t.TeamPoints);

            m_gridMgr.SetCellValue(row, GridColumnID.TeamRank, t.TeamRank);

            return row;
        }
        #endregion

        #region Print and Save
        // Print
        private void OnPrintClick(object sender, EventArgs e)
        {
            ReportPrintSettings settings = DefaultPrintSettings.Seeding;
            // The report title comes from the parent form's current caption text.
            ReportHeader header = Report.GetEventReportHeader(m_parentForm.Text, "FE_FIE_0001", m_pres.Event);
            m_gridMgr.Print(header, 1, settings);
        }

        // Save
        private void OnSaveClick(object sender, EventArgs e)
        {
            // Uses the same header as printing, so printed and saved reports carry the same title.
            ReportHeader header = Report.GetEventReportHeader(m_parentForm.Text, "FE_FIE_0001", m_pres.Event);
            m_gridMgr.Save(header, null, null);
        }
        #endregion

        #region Parent Form Notifications
        // called when parent form closes. Saves state of columns
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // save state of the columns
            string strColumns = m_gridMgr.SaveColumns();
            // The layout goes into a static field shared by every instance, so the form closed
            // last sets what the next form loads.
            if (m_pres.IsTeamEvent)
                s_persistedColsTeam = strColumns;
            else 
                s_persistedColsInd = strColumns;

            // cleanup
            m_gridMgr.RemoveGridEvents();
        }
        #endregion

        /// <summary>
        /// Edits the stored layout strings, whose entries look like "Name/flag". For example,
        /// "ClubName/1" becomes "ClubName/0" and "Country/0" becomes "Country/1". An open grid is
        /// not changed; the new layout applies at the next Initialize. An empty string is left as
        /// "", so the built-in defaults apply later.
        /// </summary>
        public static void ApplyFIESettings()
        {
            // turn off clubs instead of hiding because we don't want to disturb the column orders in the grid
            // which would mess up the grid orders when switching between FIE settings and other org settings.
            s_persistedColsInd = s_persistedColsInd.Replace("ClubName/1", "ClubName/0").Replace("Protected/1", "Protected/0").Replace("Division/1", "Division/0");
            s_persistedColsInd = s_persistedColsInd.Replace("Country/0", "Country/1");  // country displayed by default, rest hidden

            // ditto for team form, ClubAbbr not needed 
            s_persistedColsTeam = s_persistedColsTeam.Replace("ClubName/1", "ClubName/0").Replace("ClubAbbr/1", "ClubAbbr/0").Replace("Division/1", "Division/0");
            s_persistedColsTeam = s_persistedColsTeam.Replace("Country/0", "Country/1");  // country displayed by default, rest hidden
        }

        #region Members
        private InitialSeedingPresenter m_pres;
        private Form m_parentForm;
        private GridManager m_gridMgr;

        // persist columns displayed in grid between runs
        [FTPreference("DisplayedColumns", "SeedingFormInd")]
        static string s_persistedColsInd = "";  // intialized to ""

        /// <summary>
        /// Both layout strings are static and persisted as preferences. They stay "" until a layout
        /// is first saved.
        /// </summary>
        [FTPreference("DisplayedColumns", "SeedingFormTeam")]
        static string s_persistedColsTeam = "";  // intialized to ""
        #endregion
    }
}
