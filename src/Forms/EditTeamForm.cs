/*
 * Runs a dialog for editing one team: its name, captain, club, division, country, team points or
 * rank, and the grid of team members. The constructor builds an EditTeamPresenter with the form as
 * its view, and the presenter holds the Team being edited. The Load handler fills the controls
 * from that team, builds the grid with InitGrid, and fills it with PopulateGrid. Grid edits go
 * through FencerGridUtil and are passed to the presenter. The public methods open dialogs or
 * update the grid for the presenter. SaveChanges sends the control values to the presenter and
 * ends with OnAcceptChanges. The grid's column layout is kept in a static string shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.UI.Controls;
using ValneTix.UI.Printing;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal class EditTeamForm : FTForm, IEditTeamView, IHasPersonGridView
    {
        /// <summary>
        /// The grid column layout preference, shared by all instances of this form. InitGrid loads
        /// it, and it is written back when the default layout is applied and again on FormClosing.
        /// ApplyFIESettings edits its text directly, for example turning "ClubName/1" into
        /// "ClubName/0".
        /// </summary>
        [FTPreference("DisplayedColumns", "EditTeamForm")]
        private static string s_persistedCols = "";

        private EditTeamPresenter    m_pres;
        /// <summary>
        /// When true, the team rank and points boxes stay editable even after the event has
        /// started.
        /// </summary>
        private bool                 m_bIsLate;
        /// <summary>
        /// Created in the Load handler, not in the constructor, so the grid helpers only work after
        /// Load has run.
        /// </summary>
        private GridManager          m_gridMgr;
        private FencerGridUtil       m_gridUtil;
        private Authority            m_auth;
        private IAuthorityData       m_authData;

        private System.ComponentModel.IContainer components;
        private Label label6;
        private Label label7;
        private Label label9;
        private TextBox txtTeamName;
        private Button butCancel;
        private Button butOk;
        private ComboBox cbDivision;
        private Button butNewClub;
        private ComboBox cbClub;
        private Button butRemove;
        private Button butAdd;
        private Label label1;
        private TextBox txtCaptain;
        private Label label2;
        private DataGridView gridFencers;
        private Label label3;
        private ComboBox cbCountry;
        private TextBox txtPoints;
        private Label lblPoints;
        private TextBox txtRank;
        private Label lblRank;
        private Button butPrint;

        ///////////////////////////////////////////////////////////////////

        public EditTeamForm( IUnitOfWork uow, TeamEvent ev, Team t, Int64 tournID, Authority auth, bool bIsLate )
        {
            m_auth = auth;
            m_bIsLate = bIsLate;
            // Authority-specific data, used for the division lists, the rating factory, the grid
            // helper and the club dialog.
            m_authData = AuthDataFactory.GetAuthData(auth);
            // The presenter is built before InitializeComponent, so it exists before any control
            // is created or wired. The user's default country, division and club, and the
            // localized default team name, are handed to it.
            m_pres = new EditTeamPresenter(this,
                                           uow, t, ev, tournID,
                                           UIPreferences.DefaultCountryAbbr,
                                           UIPreferences.DefaultDivisionAbbr,
                                           UIPreferences.DefaultClubID,
                                           Strings.EditTeamForm_DefaultTeamName);

            SetPresenter( m_pres );

            InitializeComponent();
            FontFixer.FixFonts(this);

            // Created after the controls exist; RefreshGridRow and both cell handlers depend on
            // it.
            m_gridUtil = new FencerGridUtil(m_authData);
        }

        ///////////////////////////////////////////////////////////////////

        private void EditTeamForm_Load( object sender, EventArgs e )
        {
            Team theTeam = m_pres.Team;

            txtTeamName.Text = theTeam.Name;
            txtCaptain.Text  = theTeam.Captain;

            var ev = theTeam.ParentEvent;
            // The seeding strategy decides which team fields are shown. TCC shows only the rank,
            // FIE and JrOlympics show neither, and any other strategy shows only the points.
            // SaveChanges later writes only the fields that are visible.
            if (ev.SeedStrategy.SeedStratType == SeedStrategyType.TCC)
            {
                // A rank within 0.001 of zero counts as unset and is shown blank, so 0 becomes ""
                // while 3 becomes "3".
                txtRank.Text = Math.Abs(theTeam.TeamRank) < 0.001f ? "" : theTeam.TeamRank.ToString();
                txtPoints.Visible = false;
                lblPoints.Visible = false;
            }
            else if (ev.SeedStrategy.SeedStratType == SeedStrategyType.FIE)
            {
                txtRank.Visible = false;
                lblRank.Visible = false;
                txtPoints.Visible = false;
                lblPoints.Visible = false;
            }
            else if (ev.SeedStrategy.SeedStratType == SeedStrategyType.JrOlympics)
            {
                txtPoints.Visible = false;
                lblPoints.Visible = false;
                txtRank.Visible = false;
                lblRank.Visible = false;
            }
            else
            {
                txtPoints.Text = theTeam.TeamPoints.ToString();
                txtRank.Visible = false;
                lblRank.Visible = false;
            }

            // Once the event has started, rank and points are frozen, unless the team is being
            // entered late.
            if (ev.IsStarted && !m_bIsLate)
            {
                txtRank.ReadOnly = true;
                txtPoints.ReadOnly = true;
            }

            m_gridMgr = new GridManager();
            // The grid is set up before the cell handlers are attached, so that building columns
            // does not run the validation and change logic.
            m_gridMgr.InitialzeGrid(gridFencers, true, false, GridManager.GridFontSize.Normal);

            gridFencers.CellValidating += gridFencers_CellValidating;
            gridFencers.CellValueChanged += gridFencers_CellValueChanged;
            m_gridMgr.RowButtonClicked += OnRowButtonClicked;

            // A blank first entry lets the user pick "no country", and a team with no country
            // selects it.
            cbCountry.Items.Clear();
            cbCountry.Items.Add("");
            cbCountry.DisplayMember = "Name";
            foreach( Country c in m_pres.OnGetCountries(true) )
            {
                if( c != null )
                    cbCountry.Items.Add(c);
            }
            if( theTeam.Country == null )
                cbCountry.SelectedItem = "";
            else
                cbCountry.SelectedItem = theTeam.Country;

            cbDivision.Items.Clear();
            cbDivision.Items.Add("");
            // Only divisions for the current authority's abbreviation are listed; null entries are
            // skipped.
            foreach( Division d in m_pres.OnGetDivisions(m_authData.AuthAbbr) )
            {
                if( d != null )
                    cbDivision.Items.Add(d);
            }
            // A count of 1 means only the blank entry was added, so no division exists to pick and
            // the box is disabled.
            if (cbDivision.Items.Count == 1)
            {
                cbDivision.Enabled = false;
            }
            else if (theTeam.Division == null || !cbDivision.Items.Contains(theTeam.Division))
                cbDivision.SelectedItem = "";
            else
                cbDivision.SelectedItem = theTeam.Division;

            // JrOlympics seeding adds a per-member points column and FIE seeding adds a per-member
            // rank column. The club column is added only for relay events, that is, when the event
            // is not a non-relay team event.
            InitGrid( ev.SeedStrategy.SeedStratType == SeedStrategyType.JrOlympics,
                      ev.SeedStrategy.SeedStratType == SeedStrategyType.FIE,
                      !ev.IsNonRelayTeamEvent);

            // Runs after InitGrid, so the club grid column already exists when its items are set.
            // Filling cbClub can raise SelectedIndexChanged, which copies the club name into an
            // empty team name box.
            UpdateClubLists( theTeam.Club1 );

            // The rows must exist before UpdateButtons, because it compares the row count with the
            // team maximum.
            PopulateGrid();

            UpdateButtons();

            // Check-in mode locks every editable control, and SaveChanges then returns true
            // without writing anything.
            if (AppInitializer.CheckInMode)
            {
                txtTeamName.Enabled = false;
                txtCaptain.Enabled = false;
                txtPoints.Enabled = false;
                txtRank.Enabled = false;
                cbClub.Enabled = false;
                cbDivision.Enabled = false;
                cbCountry.Enabled = false;
                butNewClub.Enabled = false;
                butAdd.Enabled = false;
                butRemove.Enabled = false;
                butOk.Enabled = false;
                gridFencers.ReadOnly = true;
            }

            // Non-relay events relabel the club controls as "School". Boys teams hide points and
            // the print button, while Girls and MixedNRT teams turn the print button into "Manage
            // Starters". Removing members is disabled once the event starts.
            if (ev.IsNonRelayTeamEvent)
            {
                if (ev.TeamType == TeamType.Boys)
                {
                    lblPoints.Visible = false;
                    txtPoints.Visible = false;
                    butPrint.Visible = false;
                }
                if (ev.TeamType == TeamType.Girls || ev.TeamType == TeamType.MixedNRT)
                {
                    butPrint.Text = "Manage Starters";
                }

                label7.Text = "School:";
                butNewClub.Text = "New School...";

                if( ev.IsStarted )
                    butRemove.Enabled = false;
            }
        }

        ///////////////////////////////////////////////////////////////////
        //
        // Initialize the team member grid
        //
        ///////////////////////////////////////////////////////////////////
        // Columns:
        //     Select
        //     Edit
        //     LastName, Suffix, FirstName, MiddleName, NickName
        //     ClubName (if requested)
        //     Division (if available)
        //     Rating (if the authority has ratings)
        //     Rank (if the seeding has a point list)
        //     Team Points (if requested)
        //     Team Rank (if requested)
        //
        private void InitGrid( bool bHasFencerPoints, bool bHasFencerRank, bool bHasClub )
        {
            ////////////////////////////////////////////
            // Edit column with button
            m_gridMgr.AddSelectionColumn( GridColumnID.Select );

            // The Select checkbox column feeds GetSelectedRows in butRemove_Click. The Edit button
            // column raises RowButtonClicked, which is handled by OnRowButtonClicked.
            m_gridMgr.AddButtonColumn( GridColumnID.Edit, "Edit", true );
            //
            ////////////////////////////////////////////


            ////////////////////////////////////////////
            // Bio
            m_gridMgr.AddTextColumn( GridColumnID.LastName,      Strings.GridColumnHeader_LastName,      Strings.GridColumnDesc_LastName      );
            m_gridMgr.AddTextColumn( GridColumnID.Suffix,        Strings.GridColumnHeader_Suffix,        Strings.GridColumnDesc_Suffix        );
            m_gridMgr.AddTextColumn( GridColumnID.FirstName,     Strings.GridColumnHeader_FirstName,     Strings.GridColumnDesc_FirstName     );
            m_gridMgr.AddTextColumn( GridColumnID.MiddleName,    Strings.GridColumnHeader_MiddleName,    Strings.GridColumnDesc_MiddleName    );
            m_gridMgr.AddTextColumn( GridColumnID.NickName,      Strings.GridColumnHeader_NickName,      Strings.GridColumnDesc_NickName      );

            // Last and first name are required, and rows sort by last name through its own sorter.
            m_gridMgr.SetColumnRequired( GridColumnID.LastName  );
            m_gridMgr.SetColumnRequired( GridColumnID.FirstName );

            m_gridMgr.SetColumnSorter(GridColumnID.LastName, new LastNameGridColumnSorter());
            m_gridMgr.SetSortColumn(GridColumnID.LastName);

            // The club combo column's items are filled later by UpdateClubLists, not here.
            if( bHasClub )
                m_gridMgr.AddComboBoxColumn( GridColumnID.ClubName,      Strings.GridColumnHeader_PrimaryClubName,      Strings.GridColumnDesc_PrimaryClub     );

            // Divisions are queried again here; the division column is added only when the
            // authority has at least one division.
            IEnumerable<Division> divs = m_pres.OnGetDivisions(m_authData.AuthAbbr);
            if (divs.Any())
            {
                m_gridMgr.AddComboBoxColumn(GridColumnID.Division, m_authData.AuthAbbr + " " + Strings.GridColumnHeader_Division, m_authData.AuthAbbr + " " + Strings.GridColumnDesc_Division);
                m_gridMgr.SetComboBoxColumnItems(GridColumnID.Division, divs, "Name");
            }

            //
            ////////////////////////////////////////////

            ////////////////////////////////////////////
            // current season rating
            if (m_authData.WeaponRatingFactory != null)
            {
                // The rating column exists only when the authority has a rating factory. It sorts
                // with a rating-aware sorter that uses the presenter and the factory.
                m_gridMgr.AddWeaponRatingColumn(GridColumnID.TeamWeaponRating, Weapon.Unknown, m_authData.WeaponRatingFactory, m_pres,
                    Strings.GridColumnHeader_Rating, Strings.GridColumnDesc_Rating);
                m_gridMgr.SetColumnSorter(GridColumnID.TeamWeaponRating, new WeaponRatingGridColumnSorter(m_pres, m_authData.WeaponRatingFactory));
            }

            if (!m_pres.CanChangeFencers)
                m_gridMgr.SetColumnReadOnly(GridColumnID.TeamWeaponRating, true);

            // current season weapon rank
            if( m_pres.CurEvent.SeedStrategy.PrimaryPointList != null )
            {
                // The rank column's title is built from the primary point list's abbreviation and
                // applied with SetColumnTitle.
                m_gridMgr.AddIntColumn(GridColumnID.TeamWeaponRank,
                                       /*bsortable*/  true,
                                       Strings.GridColumnHeader_Rank,
                                       Strings.GridColumnDesc_PrimaryRank);
                m_gridMgr.SetColumnTitle(GridColumnID.TeamWeaponRank, String.Format(Strings.GridColumnHeader_PointRank, m_pres.CurEvent.SeedStrategy.PrimaryPointList.Abbreviation));
                if( !m_pres.CanChangeFencers )
                    m_gridMgr.SetColumnReadOnly( GridColumnID.TeamWeaponRank, true );
            }
            //
            ////////////////////////////////////////////

            ////////////////////////////////////////////

            //
            // Team member points and rank
            //
            if( bHasFencerPoints )
            {
                // Per-member team points and rank are display-only; the grid never writes them
                // back.
                m_gridMgr.AddFloatColumn( GridColumnID.TeamPoints,  /*bSortable*/false, Strings.GridColumnHeader_TeamPoints, Strings.GridColumnDesc_TeamPoints );
                m_gridMgr.SetColumnReadOnly( GridColumnID.TeamPoints, true );
            }

            if( bHasFencerRank )
            {
                m_gridMgr.AddFloatColumn( GridColumnID.TeamRank, false, Strings.GridColumnHeader_TeamRank, Strings.GridColumnDesc_TeamRank );
                m_gridMgr.SetColumnReadOnly( GridColumnID.TeamRank, true );
            }

            // When LoadColumns returns false, a default visibility is applied: names, rating,
            // ranks and points are shown, while suffix, middle name, nickname, club and division
            // are hidden. That default is then saved back to the shared preference.
            if (!m_gridMgr.LoadColumns(s_persistedCols))
            {
                m_gridMgr.SetColumnVisible(GridColumnID.Edit, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Select, true);
                m_gridMgr.SetColumnVisible(GridColumnID.LastName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.Suffix, false);
                m_gridMgr.SetColumnVisible(GridColumnID.FirstName, true);
                m_gridMgr.SetColumnVisible(GridColumnID.MiddleName, false);
                m_gridMgr.SetColumnVisible(GridColumnID.NickName, false);
                m_gridMgr.SetColumnVisible(GridColumnID.ClubName, false);
                m_gridMgr.SetColumnVisible(GridColumnID.Division, false);

                m_gridMgr.SetColumnVisible(GridColumnID.TeamWeaponRating, true);
                m_gridMgr.SetColumnVisible(GridColumnID.TeamWeaponRank, true);
                m_gridMgr.SetColumnVisible(GridColumnID.TeamPoints, true);
                m_gridMgr.SetColumnVisible(GridColumnID.TeamRank, true);

                s_persistedCols = m_gridMgr.SaveColumns();
            }

            // This runs after the persisted layout is loaded, so it overrides it. The Edit column
            // is disabled when fencers cannot change, and is forced visible otherwise.
            if( !m_pres.CanChangeFencers )
            {
                m_gridMgr.SetColumnDisabled(GridColumnID.Edit);
            }
            else
            {
                m_gridMgr.SetColumnVisible(GridColumnID.Edit, true);
            }

            //
            ////////////////////////////

        }

        private void PopulateGrid()
        {
            // The grid is rebuilt from the team's stored members; any unsaved grid edits are
            // discarded.
            gridFencers.Rows.Clear();

            foreach( Person f in m_pres.Team.GetAllPeople() )
            {
                DataGridViewRow row = FencerToGridRow(f);
                gridFencers.Rows.Add( row );
            }

            // Rows are added unsorted and then re-sorted once, and the selection is cleared so no
            // row starts highlighted.
            m_gridMgr.ReSortGrid();
            gridFencers.ClearSelection();
        }

        private DataGridViewRow FencerToGridRow( Person f )
        {
            // The grid handlers read the Person back from row.Tag, so each row stays tied to its
            // person.
            DataGridViewRow row = m_gridMgr.CreateRow(f);

            RefreshGridRow(row, f);

            // New rows start unchecked, so Remove affects only rows the user checks.
            m_gridMgr.SetCellValue<bool>(row, GridColumnID.Select, false);

            return row;
        }

        private void RefreshGridRow( DataGridViewRow row, Person per )
        {
            // If the person's club is not yet in the club column's list, both club lists are
            // rebuilt, keeping the club currently chosen in cbClub.
            if (m_gridUtil.DoesClubColNeedUpdate(m_gridMgr, per))
            {
                UpdateClubLists(cbClub.SelectedItem as FencingClub);
            }

            // The shared helper fills the bio columns; the rating, rank, points and team-rank
            // cells are then filled from presenter lookups.
            m_gridUtil.RefreshFencerRow(m_pres.CurEvent, null, row, m_gridMgr, per);

            // ratings
            WeaponRating rat = m_pres.OnGetTeamMemberWeaponRating(per);

            int rank = m_pres.OnGetTeamMemberWeaponRanking(per);
            float pts = m_pres.OnGetTeamMemberPoints(per);
            float teamRank = m_pres.OnGetTeamMemberRank(per);

            // With no rating factory the unrated text is empty, so an unrated member shows a blank
            // cell.
            var unratedStr = m_authData.WeaponRatingFactory != null ? m_authData.WeaponRatingFactory.UnratedStr : "";

            // A null rating shows the factory's unrated text instead of an empty value.
            m_gridMgr.SetCellValue<String>( row, GridColumnID.TeamWeaponRating, rat == null ? unratedStr : rat.ToString() );
            m_gridMgr.SetCellValue<int>( row, GridColumnID.TeamWeaponRank, rank );
            m_gridMgr.SetCellValue<float>(row, GridColumnID.TeamPoints, pts);
            m_gridMgr.SetCellValue<float>( row, GridColumnID.TeamRank, teamRank );
        }

        ///////////////////////////////////////////////////////////////////
        //
        // Grid button handlers
        //
        ///////////////////////////////////////////////////////////////////

        private void gridFencers_CellValidating( object sender, DataGridViewCellValidatingEventArgs e )
        {
            // Setting e.Cancel to true keeps the user in the cell until the value passes
            // FencerGridUtil's check.
            DataGridView grid = sender as DataGridView;
            if( grid == null ) return;

            DataGridViewCell cell = GridManager.GetCell( grid, e.RowIndex, e.ColumnIndex );
            if( cell == null ) return;

            DataGridViewRow row = grid.Rows[ e.RowIndex ];
            // Each column's Tag holds its GridColumnID, and each row's Tag holds its Person.
            GridColumnID colID = (GridColumnID) grid.Columns[ e.ColumnIndex ].Tag;
            Person per = (Person) row.Tag;

            e.Cancel = m_gridUtil.OnCellValidating(m_pres, cell, colID, e.FormattedValue, per);
        }

        private void gridFencers_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {
            DataGridView grid = sender as DataGridView;
            if( grid == null ) return;

            DataGridViewCell cell = GridManager.GetCell( grid, e.RowIndex, e.ColumnIndex );
            if( cell == null ) return;

            DataGridViewRow row = grid.Rows[ e.RowIndex ];
            GridColumnID colID = (GridColumnID) grid.Columns[ e.ColumnIndex ].Tag;
            Person per = (Person) row.Tag;

            //////////////////////////
            if (!m_gridUtil.OnCellValueChanged(m_pres, cell, m_gridMgr, colID, per, m_pres.CurEvent, m_pres.Tournament))
            {
                return;
            }

            switch( colID )
            {
                case GridColumnID.TeamWeaponRating:
                {
                    // The rating is sent as its displayed text, and the presenter turns it into a
                    // rating with the authority's factory.
                    string newRating = cell.FormattedValue as string;
                    m_pres.OnSetTeamMemberWeaponRating(per, m_authData.WeaponRatingFactory, newRating);
                    break;
                }
                case GridColumnID.TeamWeaponRank:
                {
                    // Only an Int32 value is passed on, so a cleared or non-integer cell leaves
                    // the stored ranking unchanged.
                    if( cell.Value is Int32 )
                    {
                        int newValue = (Int32) cell.Value;
                        m_pres.OnSetTeamMemberWeaponRanking( per, newValue );
                    }
                    break;
                }
            }

            // Re-reads the presenter values so the row shows what was actually stored.
            RefreshGridRow( row, per );
        }

        private void OnRowButtonClicked(DataGridViewRow row, GridColumnID colID)
        {
            // EDIT button
            Person per = (Person)row.Tag;
            // The row goes to the presenter as an opaque argument; UpdatePersonAfterEdit casts it
            // back to a DataGridViewRow.
            m_pres.OnEditPerson(per, row);
        }

        /// <summary>
        /// The id is replaced by the dialog's EditedPersonID whatever the result, but true is
        /// returned only when the dialog ends with OK.
        /// </summary>
        public bool EditPersonDetails( ref long id )
        {
            EditPersonForm dia = new EditPersonForm(m_pres.UnitOfWork, id, m_auth, m_pres.Tournament);
            using (dia)
            {
                DialogResult res = dia.ShowDialog();
                id = dia.EditedPersonID;
                return res == DialogResult.OK;
            }
        }

        public void UpdatePersonAfterEdit( Person per, object arg )
        {
            // The club lists are rebuilt first, in case the person now belongs to a club not yet
            // listed, and the current team club selection is kept.
            UpdateClubLists( cbClub.SelectedItem as FencingClub );

            DataGridViewRow row = (DataGridViewRow) arg;

            RefreshGridRow(row, per);

            // Edited names can move the row, so the grid is re-sorted and only the edited row is
            // left selected.
            m_gridMgr.ReSortGrid();

            row.DataGridView.ClearSelection();
            row.Selected = true;
        }

        public Team TeamToAdd
        {
            // Returns the presenter's Team, the same object that SaveChanges updates.
            get { return m_pres.Team; }
        }

        ///////////////////////////////////////////////////////////////////
        //
        // Update Button States
        //
        private void UpdateButtons()
        {
            // Add is enabled only while the row count differs from the event's maximum. For
            // example, with a maximum of 4 and 4 rows it is disabled. A finished event always
            // disables it.
            if (gridFencers.Rows.Count == Team.GetMaxMembers(m_pres.CurEvent))
            {
                butAdd.Enabled = false;
            }
            else
            {
                butAdd.Enabled = true;
            }

            if (m_pres.CurEvent.IsFinished)
            {
                butAdd.Enabled = false;
            }
        }

        ///////////////////////////////////////////////////////////////////
        //
        // Update Club or School List
        //
        public void UpdateClubLists(FencingClub curSel)
        {
            // The same club list feeds both the grid's club combo column and cbClub. A null club
            // becomes a blank entry in cbClub.
            var clubs = m_pres.OnGetClubs();

            m_gridMgr.SetComboBoxColumnItems(GridColumnID.ClubName, clubs, "Name");

            cbClub.Items.Clear();
            foreach (var c in clubs)
            {
                if (c == null)
                    cbClub.Items.Add("");
                else
                    cbClub.Items.Add(c);
            }

            // Setting SelectedItem can raise cbClub_SelectedIndexChanged, which may fill an empty
            // team name.
            if (curSel == null)
            {
                cbClub.SelectedItem = "";
            }
            else
            {
                cbClub.SelectedItem = curSel;
            }
        }

        ///////////////////////////////////////////////////////////////////
        //
        // Edit buttons
        //
        ///////////////////////////////////////////////////////////////////

        private void butAdd_Click( object sender, EventArgs e )
        {
            // Adding is refused with a warning when the presenter does not allow member changes.
            if( !m_pres.CanChangeFencers )
            {
                UIUtil.ShowWarning( Strings.EditTeamForm_CantChangeFencers );
                return;
            }

            // Setup initial state
            //
            List<Person> existing = new List<Person>();
            // The existing list comes from the grid rows, so it includes unsaved adds and removals
            // rather than only the stored team.
            foreach( DataGridViewRow row in gridFencers.Rows )
            {
                existing.Add( (Person) row.Tag );
            }

            // The add dialog is limited to the free slots; for example, a maximum of 4 with 3 rows
            // allows 1 more.
            int remaining = Team.GetMaxMembers(m_pres.CurEvent) - gridFencers.Rows.Count;
            AddFencerForm frm = new AddFencerForm(m_pres.UnitOfWork,    // unit of work
                                                  m_pres.CurEvent,      // the event being edited
                                                  m_pres.Tournament.ID, // tournament ID
                                                  remaining,            // maximum number of fencers to add
                                                  m_authData);          // which authority
            using( frm )
            {
                // Only Cancel aborts; any other result passes the chosen fencers to the presenter.
                if( frm.ShowDialog() == DialogResult.Cancel )
                    return;

                m_pres.OnAddFencers( frm.FencersToAdd, existing );
            }
        }

        /// <summary>
        /// Yes returns true. No returns false with bCancel false. Cancel returns false and sets
        /// bCancel to true.
        /// </summary>
        public bool ConfirmAddFencerAlreadyOnTeam( Person per, out bool bCancel )
        {
            bCancel = false;
            DialogResult res = UIUtil.ShowYesNoCancelPrompt( String.Format(Strings.EditTeamForm_AlreadyOnTeam, NameBuilder.MakeLongName(per)), Strings.EditTeamForm_AlreadyOnTeamTitle, true);
            if( res == DialogResult.Cancel )
            {
                bCancel = true;
            }

            return res == DialogResult.Yes;
        }

        public void AddFencersToGrid( List<Person> fencers )
        {
            // An empty list returns early, leaving the grid, its sort and the button states
            // untouched.
            if( fencers.Count == 0 ) return;

            foreach( Person f in fencers )
            {
                DataGridViewRow row = FencerToGridRow(f);
                gridFencers.Rows.Add( row );
            }

            m_gridMgr.ReSortGrid();
            gridFencers.ClearSelection();

            UpdateButtons();
        }

        /// <summary>
        /// Removal changes only the grid; the team's members are replaced only when SaveChanges
        /// passes the grid rows to OnSetTeamFencers.
        /// </summary>
        private void butRemove_Click( object sender, EventArgs e )
        {
            if( !m_pres.CanChangeFencers )
            {
                UIUtil.ShowWarning( Strings.EditTeamForm_CantChangeFencers );
                return;
            }

            List<DataGridViewRow> selected = m_gridMgr.GetSelectedRows();
            if( selected.Count == 0 )
            {
                UIUtil.ShowWarning( Strings.EditTeamForm_NoCheckedForRemove );
                return;
            }

            foreach( DataGridViewRow row in selected )
            {
                // The loop walks the list returned by GetSelectedRows, not gridFencers.Rows, so
                // removing rows does not disturb the enumeration.
                gridFencers.Rows.Remove( row );
            }

            UpdateButtons();
        }

        private void butNewClub_Click( object sender, EventArgs e )
        {
            // The presenter handles new-club creation and opens the dialog through EditNewClub.
            m_pres.OnNewClub();
        }

        /// <summary>
        /// The dialog is opened with id 0 for a new club; 0 is returned unless it ends with OK, in
        /// which case the created club's id is returned.
        /// </summary>
        public long EditNewClub()
        {
            long id = 0;
            EditClubForm dialog = new EditClubForm(m_pres.UnitOfWork, id, m_authData);
            using (dialog)
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    id = dialog.EditedClubID;
                }
            }

            return id;
        }

        ///////////////////////////////////////////////////////////////////

        private void butPrint_Click( object sender, EventArgs e )
        {
            // For Girls and MixedNRT non-relay teams the button manages starters, and the new
            // starters reach the presenter only on OK. Boys teams do nothing here. For relay teams
            // the form saves, prints the team's tracking sheet and closes with OK, and a failed
            // save prints nothing.
            if( m_pres.Team.ParentEvent.IsNonRelayTeamEvent )
            {
                if (m_pres.Team.ParentEvent.TeamType == TeamType.Girls || m_pres.Team.ParentEvent.TeamType == TeamType.MixedNRT)
                {
                    ManageStartersForm frm = new ManageStartersForm( m_pres.Team );
                    using( frm )
                    {
                        if( frm.ShowDialog() != DialogResult.OK )
                            return;

                        m_pres.OnUpdateStarters( frm.Starters );
                    }
                }
            }
            else
            {
                if( this.SaveChanges() )
                {
                    List<Team> teams = new List<Team>();
                    teams.Add( m_pres.Team );
                    PrintUtil.PrintDocument(new TeamTrackingPrintDocument(m_pres.CurEvent, teams) );
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        ///////////////////////////////////////////////////////////////////

        private void butOk_Click( object sender, EventArgs e )
        {
            if( SaveChanges() )
            {
                DialogResult = DialogResult.OK;
            }
        }

        private bool SaveChanges()
        {
            // Check-in mode reports success without touching the team, so the OK button path would
            // still close the dialog.
            if( AppInitializer.CheckInMode )
            {
                // no changing allowed
                return true;
            }

            string teamName  = txtTeamName.Text.Trim();
            string cap       = txtCaptain.Text.Trim();
            // The blank entries are strings, so "as" yields null and the team's club, division or
            // country is cleared.
            FencingClub club = cbClub.SelectedItem as FencingClub;
            Division div     = cbDivision.SelectedItem as Division;
            Country country  = cbCountry.SelectedItem as Country;

            try
            {
                // The name is validated before anything else, so an invalid name leaves the team
                // untouched.
                m_pres.OnValidateTeamName( teamName ); 
            }
            catch( FTValidationException fex )
            {
                UIUtil.ShowValidationError( fex );
                return false;
            }

            // A box that fails to parse leaves 0, so "abc" is sent as 0 points. Points are passed
            // to the presenter before the rank is checked, so a rank error returns false after
            // points were already set.
            if( txtPoints.Visible )
            {
                float pts = 0.0f;
                float.TryParse( txtPoints.Text.Trim(), out pts );
                try
                {
                    m_pres.OnSetTeamPoints(pts);
                }
                catch( FTValidationException fex )
                {
                    UIUtil.ShowValidationError( fex );
                    return false;
                }
            }

            if( txtRank.Visible )
            {
                float rank = 0.0f;
                float.TryParse( txtRank.Text.Trim(), out rank );
                try
                {
                    m_pres.OnSetTeamRank(rank);
                }
                catch( FTValidationException fex )
                {
                    UIUtil.ShowValidationError( fex );
                    return false;
                }
            }

            // The team fields are written only after all validations pass; the name goes through
            // the presenter rather than being set directly.
            m_pres.Team.Captain = cap;
            m_pres.Team.SetClub( club);
            m_pres.Team.SetDivision( div );
            m_pres.Team.SetCountry( country );
            m_pres.OnSetTeamName( teamName );

            // The member list is replaced only when changes are allowed, taking the people in the
            // grid's current row order.
            if( m_pres.CanChangeFencers  )
            {
                List<Person> collected = new List<Person>();
                foreach( DataGridViewRow row in gridFencers.Rows )
                {
                    Person f = (Person) row.Tag;
                    collected.Add( f );
                }

                m_pres.OnSetTeamFencers( collected );
            }

            // Runs last, after every field and the member list have been handed to the presenter.
            m_pres.OnAcceptChanges();

            return true;
        }

        private void EditTeamForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The current column layout is saved on every close, OK or Cancel, so the next
            // instance of this form reopens with it.
            s_persistedCols = m_gridMgr.SaveColumns();
        }

        private void cbClub_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Picking a club fills the team name only while the name box is empty, so a typed name
            // is never overwritten.
            if( String.IsNullOrEmpty( txtTeamName.Text ))
            {
                txtTeamName.Text = cbClub.Text;
            }
        }

        //////////////////////////////////////////////////////////////////
        //
        // APPLY FIE SETTINGS
        //
        // A configuration that is required for FIE tournaments.
        //
        public static void ApplyFIESettings()
        {
            // This acts only on the shared preference string and has no effect on an open form's
            // grid until InitGrid loads it again.
            s_persistedCols = s_persistedCols.Replace( "ClubName/1",  "ClubName/0"  );
            s_persistedCols = s_persistedCols.Replace( "Division/1",  "Division/0"  );
        }

        ///////////////////////////////////////////////////////////////////

        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only during an explicit dispose, then lets the base
            // form dispose its controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout comes from the form's resources, and button texts come from localized strings.
        /// Cancel carries DialogResult.Cancel and closes without saving. OK has no DialogResult, so
        /// the form closes only when butOk_Click's SaveChanges succeeds. The Load and FormClosing
        /// handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTeamForm));
            this.label6 = new Label();
            this.txtTeamName = new TextBox();
            this.butCancel = new Button();
            this.butOk = new Button();
            this.cbDivision = new ComboBox();
            this.butNewClub = new Button();
            this.cbClub = new ComboBox();
            this.label7 = new Label();
            this.label9 = new Label();
            this.butRemove = new Button();
            this.butAdd = new Button();
            this.label1 = new Label();
            this.txtCaptain = new TextBox();
            this.label2 = new Label();
            this.gridFencers = new DataGridView();
            this.label3 = new Label();
            this.cbCountry = new ComboBox();
            this.txtPoints = new TextBox();
            this.lblPoints = new Label();
            this.txtRank = new TextBox();
            this.lblRank = new Label();
            this.butPrint = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridFencers)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtTeamName
            // 
            resources.ApplyResources(this.txtTeamName, "txtTeamName");
            this.txtTeamName.Name = "txtTeamName";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.Text = Strings.Button_Cancel;
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.Text = Strings.Button_OK;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // cbDivision
            // 
            this.cbDivision.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDivision, "cbDivision");
            this.cbDivision.Name = "cbDivision";
            this.cbDivision.Sorted = true;
            // 
            // butNewClub
            // 
            resources.ApplyResources(this.butNewClub, "butNewClub");
            this.butNewClub.Name = "butNewClub";
            this.butNewClub.Text = Strings.EditTeamForm_NewClub;
            this.butNewClub.Click += new EventHandler(this.butNewClub_Click);
            // 
            // cbClub
            // 
            this.cbClub.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbClub, "cbClub");
            this.cbClub.Name = "cbClub";
            this.cbClub.Sorted = true;
            this.cbClub.SelectedIndexChanged += new EventHandler(this.cbClub_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // butRemove
            // 
            resources.ApplyResources(this.butRemove, "butRemove");
            this.butRemove.Name = "butRemove";
            this.butRemove.Text = Strings.EditTeamForm_RemoveChecked;
            this.butRemove.Click += new EventHandler(this.butRemove_Click);
            // 
            // butAdd
            // 
            resources.ApplyResources(this.butAdd, "butAdd");
            this.butAdd.Name = "butAdd";
            this.butAdd.Text = Strings.EditTeamForm_AddMembers;
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new EventHandler(this.butAdd_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCaptain
            // 
            resources.ApplyResources(this.txtCaptain, "txtCaptain");
            this.txtCaptain.Name = "txtCaptain";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // gridFencers
            // 
            resources.ApplyResources(this.gridFencers, "gridFencers");
            this.gridFencers.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridFencers.Name = "gridFencers";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Sorted = true;
            // 
            // txtPoints
            // 
            resources.ApplyResources(this.txtPoints, "txtPoints");
            this.txtPoints.Name = "txtPoints";
            // 
            // lblPoints
            // 
            resources.ApplyResources(this.lblPoints, "lblPoints");
            this.lblPoints.Name = "lblPoints";
            // 
            // txtRank
            // 
            resources.ApplyResources(this.txtRank, "txtRank");
            this.txtRank.Name = "txtRank";
            // 
            // lblRank
            // 
            resources.ApplyResources(this.lblRank, "lblRank");
            this.lblRank.Name = "lblRank";
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            this.butPrint.Name = "butPrint";
            this.butPrint.Click += new EventHandler(this.butPrint_Click);
            // 
            // EditTeamForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.txtRank);
            this.Controls.Add(this.txtPoints);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbCountry);
            this.Controls.Add(this.cbClub);
            this.Controls.Add(this.gridFencers);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCaptain);
            this.Controls.Add(this.butNewClub);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDivision);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.butAdd);
            this.Controls.Add(this.txtTeamName);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblPoints);
            this.Controls.Add(this.lblRank);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTeamForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.EditTeamForm_FormClosing);
            this.Load += new EventHandler(this.EditTeamForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridFencers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
