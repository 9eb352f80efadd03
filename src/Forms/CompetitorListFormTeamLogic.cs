/*
 * Supplies the team-specific behaviour of the competitor list form. It builds the grid columns,
 * fills and refreshes rows from the Team held in each row's Tag, and checks and applies cell edits
 * back to that team. It also opens the add, print and import dialogs. Column layout lives in one
 * static string shared by all instances: SetupGrid loads it, PersistColumns saves it and
 * ApplyFIESettings rewrites it. Add and print go through the current event's visitor dispatch, so
 * only a team event opens a dialog, and membership checks are turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.UI.Controls;
using FTModel = ValneTix.Model.Core;
using ValneTix.Model.Core;
using ValneTix.UI.Forms;
using ValneTix.Common;
using ValneTix.Presenters;
namespace ValneTix.UI.Forms
{
	/// <summary>
	/// Implements the event visitor as well as the form logic so that AddCompetitors and
	/// PrintTeamForms can pass this instance to AcceptVisitor and get called back with the concrete
	/// event type.
	/// </summary>
	class CompetitorListFormTeamLogic :
		ICompetitorsListFormLogic,
		FTModel.IEventVisitor
	{
		public CompetitorListFormTeamLogic(ICompetitorListView view, CompetitorListPresenter  pres, Authority auth)
		{
			m_view = view;
            m_pres = pres;
			m_auth = auth;
		}


		/// <summary>
		/// Always false, matching the no-op CheckMembership and CheckAllMemberships below.
		/// </summary>
		public bool IsMemCheckAvailable { get { return false; } }

		public void SetupGrid(GridManager gridMgr)
		{
			// A non-relay team event is treated as a school event. Its club columns get "School"
			// headers, and the members column is hidden in the default layout.
			bool isSchoolEvent = m_pres.CurEvent.IsNonRelayTeamEvent;

			gridMgr.AddTextColumn(GridColumnID.TeamName,
				Properties.Strings.GridColumnHeader_TeamName, Properties.Strings.GridColumnDesc_TeamName);
			gridMgr.SetSortColumn(GridColumnID.TeamName);

			gridMgr.AddTextColumn(GridColumnID.TeamCaptain,
				Properties.Strings.GridColumnHeader_TeamCaptain, Properties.Strings.GridColumnDesc_TeamCaptain);

			gridMgr.AddTextColumn(GridColumnID.TeamMembers,
				Properties.Strings.GridColumnHeader_TeamMembers, Properties.Strings.GridColumnDesc_TeamMembers);
			gridMgr.SetColumnReadOnly(GridColumnID.TeamMembers, true);


			gridMgr.AddComboBoxColumn(GridColumnID.ClubName, 
				isSchoolEvent ? "School" : Properties.Strings.GridColumnHeader_TeamClub,
				isSchoolEvent ? "School" : Properties.Strings.GridColumnDesc_TeamClub);

			gridMgr.AddTextColumn(GridColumnID.ClubAbbr, 
				isSchoolEvent ? "School Abbr" : Properties.Strings.GridColumnHeader_TeamClubAbbr,
				isSchoolEvent ? "School Abbreviation" : Properties.Strings.GridColumnDesc_TeamClubAbbr);
			gridMgr.SetColumnReadOnly(GridColumnID.ClubAbbr, true);

			// The division combo column is added only when the authority returns at least one
			// division; its header is prefixed with the authority abbreviation.
			var divisions = m_pres.OnGetDivisions(m_auth.Abbreviation);
			if (divisions.Any())
			{
				gridMgr.AddComboBoxColumn(GridColumnID.Division, 
					m_auth.Abbreviation + " " + Properties.Strings.GridColumnHeader_Division,
					m_auth.Abbreviation + " " + Properties.Strings.GridColumnDesc_Division);
				gridMgr.SetComboBoxColumnItems(GridColumnID.Division, divisions, "Name");
			}

			gridMgr.AddComboBoxColumn(GridColumnID.Country, Properties.Strings.GridColumnHeader_Country, Properties.Strings.GridColumnDesc_Country);
			gridMgr.SetComboBoxColumnItems(GridColumnID.Country, m_pres.OnGetCountries(true), "Abbreviation"  );

			// A rank or points column is added only for events that are not non-relay team events,
			// or for Pool teams. Exactly one of the two is added: rank when the seed strategy uses
			// team rank, points otherwise.
			if (m_pres.CurEvent.IsNonRelayTeamEvent == false ||
				m_pres.CurEvent.TeamType == TeamType.Pool)
			{
				if (m_pres.CurEvent.SeedStrategy.UsesTeamRank)
				{
					gridMgr.AddFloatColumn(GridColumnID.TeamRank, true, Properties.Strings.GridColumnHeader_TeamRank, Properties.Strings.GridColumnDesc_TeamRank);
					gridMgr.SetColumnSorter(GridColumnID.TeamRank, new NumericGridColumnSorter());
					if (m_pres.CurEvent.SeedStrategy.SeedStratType == SeedStrategyType.ManualTeamRank)
						gridMgr.SetColumnReadOnly(GridColumnID.TeamRank, true);
				}
				else
				{
					gridMgr.AddFloatColumn(GridColumnID.TeamPoints, false, Properties.Strings.GridColumnHeader_TeamPoints, Properties.Strings.GridColumnDesc_TeamPoints);
					gridMgr.SetColumnSorter(GridColumnID.TeamPoints, new NumericGridColumnSorter());
					if (m_pres.CurEvent.SeedStrategy.SeedStratType == SeedStrategyType.ManualTeamPoints)
						gridMgr.SetColumnReadOnly(GridColumnID.TeamPoints, true);
				}
				// Once the event has started, seeding values are locked whichever strategy
				// applies.
				if (m_pres.CurEvent.IsStarted)
				{
					gridMgr.SetColumnReadOnly(GridColumnID.TeamRank, true);
					gridMgr.SetColumnReadOnly(GridColumnID.TeamPoints, true);
				}
			}

			gridMgr.AddTextColumn(GridColumnID.RegNotes, Properties.Strings.GridColumnHeader_Notes, Properties.Strings.GridColumnDesc_Notes);

			// When the saved layout can't be loaded, the defaults below are applied and saved at
			// once, so later SetupGrid calls in any instance load this layout.
			bool columnsLoaded = gridMgr.LoadColumns(s_persistedCols);
			if (!columnsLoaded)
			{
				gridMgr.SetColumnVisible(GridColumnID.Edit, true);
				gridMgr.SetColumnVisible(GridColumnID.CheckIn, true);
				gridMgr.SetColumnVisible(GridColumnID.RegPaid, false);
				gridMgr.SetColumnVisible(GridColumnID.EventPaid, false);
				gridMgr.SetColumnVisible(GridColumnID.TeamName, true);
				gridMgr.SetColumnVisible(GridColumnID.TeamCaptain, true);
				gridMgr.SetColumnVisible(GridColumnID.TeamMembers, !isSchoolEvent);
				gridMgr.SetColumnVisible(GridColumnID.ClubName, true);
				gridMgr.SetColumnVisible(GridColumnID.ClubAbbr, false);
				gridMgr.SetColumnVisible(GridColumnID.Division, true);
				gridMgr.SetColumnVisible(GridColumnID.Country, false);
				gridMgr.SetColumnVisible(GridColumnID.TeamPoints, true);
				gridMgr.SetColumnVisible(GridColumnID.TeamRank, true);
				gridMgr.SetColumnVisible(GridColumnID.RegNotes, true);

				s_persistedCols = gridMgr.SaveColumns();
			}
		}

		// No-op
		public void UpdateGridColumns(GridManager gridMgr, FencingEvent ev)
		{
			
		}

		/// <summary>
		/// SetGridCells reads the Team back from row.Tag, so the row created here must carry it
		/// there.
		/// </summary>
		public DataGridViewRow CompetitorToGridRow(GridManager gridMgr, Competitor c)
		{
			var row = gridMgr.CreateRow(c);

			SetGridCells(row, gridMgr);

			return row;
		}

		/// <summary>
		/// The presenter refreshes the team before the cells are rewritten. If the team's club is
		/// missing from the club combo items, the view first rebuilds its club lists so the combo
		/// cell can hold the value.
		/// </summary>
		public void RefreshGridRow(DataGridViewRow row, GridManager gridMgr)
		{
			var t = (Team)row.Tag;
			m_pres.OnRefreshTeam(t);

			if (DoesClubColNeedUpdate(gridMgr, t))
				m_view.UpdateClubLists();

			SetGridCells(row, gridMgr);
		}


		/// <summary>
		/// Writes every column from the team in the row's Tag. The club abbreviation becomes an
		/// empty string when the team has no club.
		/// </summary>
		static void SetGridCells(DataGridViewRow row, GridManager gridMgr)
		{
			var t = (Team)row.Tag;


			gridMgr.SetCellValue(row, GridColumnID.CheckIn, t.CheckInState);
			gridMgr.SetCellValue(row, GridColumnID.RegPaid, t.RegFeePaid);
			gridMgr.SetCellValue(row, GridColumnID.EventPaid, t.EventFeePaid);

			gridMgr.SetCellValue(row, GridColumnID.TeamName, t.Name);
			gridMgr.SetCellValue(row, GridColumnID.TeamCaptain, t.Captain);
			gridMgr.SetCellValue(row, GridColumnID.TeamMembers, GetTeamMembers(t));
			gridMgr.SetCellValue(row, GridColumnID.ClubName, t.Club1);
			gridMgr.SetCellValue(row, GridColumnID.ClubAbbr, t.Club1 == null ? "" : t.Club1.ShortName);
			gridMgr.SetCellValue(row, GridColumnID.Division, t.Division);
			gridMgr.SetCellValue(row, GridColumnID.Country, t.Country);
			gridMgr.SetCellValue(row, GridColumnID.TeamPoints, t.TeamPoints);
			gridMgr.SetCellValue(row, GridColumnID.TeamRank, t.TeamRank);
            gridMgr.SetCellValue(row, GridColumnID.RegNotes, t.RegNotes);
		}

		/// <summary>
		/// Returns true to cancel the edit. Only the team name is checked, and only when the
		/// trimmed text differs from the current value. For example, "  Blades " against "Blades"
		/// trims to the same text and skips validation. The presenter rejects a name by throwing
		/// FTValidationException, which is shown to the user.
		/// </summary>
		public bool GridCellValidating(DataGridViewCell cell, GridColumnID colNum, object formattedVal, Competitor c)
		{
			var t = (Team)c;

			bool cancel = false;

			if (colNum == GridColumnID.TeamName)
			{
				string newName = ((string)formattedVal).Trim();
				string origName = (string)cell.FormattedValue;
				if (newName != origName)
				{
					try
					{
						m_pres.OnValidateTeamName(newName, t);
					}
					catch (FTValidationException ex)
					{
						UIUtil.ShowValidationError(ex);
						cancel = true;
					}
				}
			}

			return cancel;
		}

		/// <summary>
		/// Returns false only when the chosen club equals the current one; every other column
		/// returns true, even those that change nothing.
		/// </summary>
		public bool GridCellValueChanged(Competitor c, DataGridViewCell cell, GridManager mgr, GridColumnID colNum)
		{
			var t = (Team)c;

			switch (colNum)
			{
				case GridColumnID.ClubName:
					var club = cell.Value as FencingClub;

					if (club == t.Club1)
						return false;	// No change

					t.SetClub(club);
					// Keeps the abbreviation cell of the same row in step with the new club, or
					// empties it when the club is cleared.
					mgr.SetCellValue(cell.DataGridView.Rows[cell.RowIndex], GridColumnID.ClubAbbr, club == null ? "" : t.Club1.ShortName);
					break;
				case GridColumnID.Division:
					t.SetDivision(cell.Value as Division);
					break;
				case GridColumnID.Country:
					t.SetCountry(cell.Value as Country);
					break;
				case GridColumnID.TeamName:
					t.Name = cell.FormattedValue as string;
					break;
				case GridColumnID.TeamCaptain:
					t.Captain = cell.FormattedValue as string;
					break;
				case GridColumnID.TeamPoints:
					// Points and rank are applied only when the cell holds a float. The event is
					// then queued with the ReseedManager singleton, since seeding depends on these
					// values.
					if (cell.Value is float)
					{
						t.TeamPoints = (float)cell.Value;
						ValneTix.Model.Core.ReseedManager.Instance.AddEvent(this.m_pres.CurEvent);
                    }
					break;
				case GridColumnID.TeamRank:
					if (cell.Value is float)
					{
						t.TeamRank = (float)cell.Value;
						ValneTix.Model.Core.ReseedManager.Instance.AddEvent(this.m_pres.CurEvent);
                    }
					break;
				case GridColumnID.TeamMembers:
					break;
				case GridColumnID.TeamWeaponRating:
					break;
				case GridColumnID.TeamWeaponRank:
					break;
			}
			return true;
		}

		public void AddCompetitors()
		{
			// The single argument tells VisitTeamEvent which action to run; for an individual
			// event the visit returns null and nothing happens.
			m_pres.CurEvent.AcceptVisitor(this, new object[] 
			{
				ClickedControl.AddCompetitor
			} );
		}

        public void PrintTeamForms()
        {
            m_pres.CurEvent.AcceptVisitor(this, new object[] 
			{
				ClickedControl.PrintPasses
			} );
        }
        
        public object VisitIndividualEvent(IndividualEvent ev, params object[] args)
		{
			return null;
		}

		public object VisitTeamEvent(TeamEvent ev, params object[] args)
		{
			// args[0] must be a ClickedControl, or this cast throws.
			var task = (ClickedControl)args[0];

			if (task == ClickedControl.AddCompetitor)
			{
				using (var f = new EditTeamForm(m_pres.UnitOfWork, ev, null, m_pres.Tournament.ID, m_auth, false))
				{
					// The team is added through the presenter only when the dialog closes with OK.
					if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						m_pres.OnAddTeam(f.TeamToAdd);
					}
				}
			}
            else if (task == ClickedControl.PrintPasses)
            {
                using (var f = new PrintTeamTrackingForm(ev))
                {
                    f.ShowDialog();
                }
            }
			
			return null;
		}

		public bool ImportCompetitors()
		{
			// Club, Pool and Relay teams import rosters through a dialog. Only a Cancel result
			// returns false; otherwise the import runs under a wait cursor and returns true. Other
			// team types use the registration wizard and return its Run result.
			if (m_pres.CurEvent.TeamType == TeamType.Club || m_pres.CurEvent.TeamType == TeamType.Pool ||
				m_pres.CurEvent.TeamType == TeamType.Relay  )
			{
				using (var f = new ImportTeamRostersForm(m_pres.CurEvent))
				{
					if (f.ShowDialog() == DialogResult.Cancel)
						return false;
					
                    m_view.ShowWaitCursor(true);
                    m_pres.OnImportTeamRosters(f.TeamsToAdd);
                    m_view.ShowWaitCursor(false);
					return true;
				}
			}
			else // ProEvent team
			{
				using (var f = new ImportEventRegWizard(m_pres.UnitOfWork, m_pres.CurEvent))
				{
					return f.Run();
				}
			}
		}

		/// <summary>
		/// How to complete the edit in the context of the list form
		/// </summary>
		/// <param name="row"></param>
		public void EditCompetitor(DataGridViewRow row)
		{
			var t = (Team)row.Tag;

			m_pres.OnEditTeam(t, row);
		}

		/// <summary>
		/// Lets the presenter finish the edit, then rewrites the cells and re-sorts, since an
		/// edited value may move the row. Last, it makes this row the only selection.
		/// </summary>
		public void UpdateCompetitorRowAfterEdit(DataGridViewRow row, GridManager gridMgr)
		{
			var t = (Team)row.Tag;
			m_pres.OnEditCompetitorComplete(t, false);
			SetGridCells(row, gridMgr);
			gridMgr.ReSortGrid();
			row.DataGridView.ClearSelection();
			row.Selected = true;
		}

		public void CheckMembership(DataGridViewRow row)
		{
			// no-op, not available in teams
		}

		public bool CheckAllMemberships(IEnumerable<DataGridViewRow> rows)
		{
			// no-op, not available in teams
			return false;
		}

		/// <summary>
		/// Overwrites the shared layout string, so every later SetupGrid in any instance starts
		/// from this layout.
		/// </summary>
		public void PersistColumns(GridManager gridMgr)
		{
			// Remember the columns
			s_persistedCols = gridMgr.SaveColumns();
		}



		/// <summary>
		/// Joins the members' last names with ", ", so surnames X and Y give "X, Y". A team with no
		/// members gives an empty string.
		/// </summary>
		static string GetTeamMembers(Team t)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var ef in t.EventFencers)
			{
				if (sb.Length > 0)
					sb.Append(", ");
				sb.Append(ef.Fencer.LastName);
			}
			return sb.ToString();
		}

		private static bool DoesClubColNeedUpdate(GridManager mgr, Team t)
		{
			// True when the team's club is not among the club combo column's items.
			return !mgr.DoesComboColContain(GridColumnID.ClubName, t.Club1);
		}

		public static void ApplyFIESettings()
		{
			// In the saved layout, the flag after the ClubName, ClubAbbr and Division tokens goes
			// from 1 to 0, and the one after Country from 0 to 1. Tokens that are absent, as in an
			// empty layout, leave the string unchanged.
			s_persistedCols = s_persistedCols.Replace("ClubName/1", "ClubName/0")
											.Replace("ClubAbbr/1", "ClubAbbr/0")
											.Replace("Division/1", "Division/0")
											.Replace("Country/0", "Country/1");
		}


		#region Data members

		ICompetitorListView m_view;
		CompetitorListPresenter  m_pres;
		Authority m_auth;

		/// <summary>
		/// Layout string shared by every instance of this class; SetupGrid, PersistColumns and
		/// ApplyFIESettings read or replace it.
		/// </summary>
		[FTPreference("DisplayedColumns", "TeamCompForm")]
		static string s_persistedCols = "";
		#endregion
	}
}
