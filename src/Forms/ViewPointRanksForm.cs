/*
 * Shows the rank values of one tournament point list for one weapon-and-gender category in an
 * editable grid. Building the form, choosing a list or category, and importing all go through
 * SelectPointList, which clears the grid and refills it from the presenter via RankValToRow. Each
 * row's Tag holds its RankValue and each column's Tag its GridColumnID, which the cell-change
 * handler and the duplicate check in butAdd_Click read back. New lists come from EditPointListForm
 * and imported ranks from ImportPointRanksWizard, and the grid can be exported or printed under a
 * tournament report header.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
    partial class ViewPointRanksForm : FTForm
    {
        public ViewPointRanksForm(IUnitOfWork uow, long tournID)
        {
            m_pres = new ViewPointRanksPresenter(uow, tournID);
            SetPresenter(m_pres);
            InitializeComponent();
            FontFixer.FixFonts(this);

            cbLists.Items.AddRange(m_pres.PointLists.ToArray());
            // The nine entries form three gender groups, each ordered foil, epee, saber;
            // GetSelectedWeapon decodes the index by this order, so the two must change together.
            cbWeapon.Items.Add(Strings.General_MensFoil);
            cbWeapon.Items.Add(Strings.General_MensEpee);
            cbWeapon.Items.Add(Strings.General_MensSaber);
            cbWeapon.Items.Add(Strings.General_WomensFoil);
            cbWeapon.Items.Add(Strings.General_WomensEpee);
            cbWeapon.Items.Add(Strings.General_WomensSaber);
            cbWeapon.Items.Add(Strings.General_MixedFoil);
            cbWeapon.Items.Add(Strings.General_MixedEpee);
            cbWeapon.Items.Add(Strings.General_MixedSaber);

            // This raises cbWeapon_SelectedIndexChanged before m_gridMgr exists; SelectPointList
            // then finds no list selected yet and returns right after clearing the grid.
            cbWeapon.SelectedIndex = 0;

            m_gridMgr = new GridManager();
            m_gridMgr.InitialzeGrid(gridFencers, false, false, GridManager.GridFontSize.Small);
            this.gridFencers.CellValueChanged += new DataGridViewCellEventHandler(gridFencers_CellValueChanged);

            m_gridMgr.AddFloatColumn(GridColumnID.Rank1, true,Strings.GridColumnHeader_Rank, Strings.GridColumnHeader_Rank);
            m_gridMgr.AddTextColumn(GridColumnID.FullName, Strings.GridColumnHeader_FencerName, Strings.GridColumnHeader_FencerName);
            m_gridMgr.SetColumnReadOnly(GridColumnID.FullName, true);
            m_gridMgr.AddDateColumn(GridColumnID.BirthDate, null, Strings.GridColumnHeader_Born, Strings.GridColumnDesc_Born);
            m_gridMgr.SetColumnReadOnly(GridColumnID.BirthDate, true);


			// Club names appear only when the authority does not use FIE rules; the division
			// column, whose texts carry the authority's abbreviation, appears only when the
			// presenter reports divisions.
			if (!m_pres.Authority.UseFIERules)
			{
				m_gridMgr.AddTextColumn(GridColumnID.ClubName, Strings.GridColumnDesc_ClubName, Strings.GridColumnDesc_ClubName);
				m_gridMgr.SetColumnReadOnly(GridColumnID.ClubName, true);
			}
			if (m_pres.HasDivisions)
			{
				m_gridMgr.AddTextColumn(GridColumnID.Division, m_pres.Authority.Abbreviation + " " + Strings.GridColumnHeader_Division, m_pres.Authority.Abbreviation + " " + Strings.GridColumnDesc_Division);
				m_gridMgr.SetColumnReadOnly(GridColumnID.Division, true);
			}
			m_gridMgr.AddTextColumn(GridColumnID.Country, Strings.GridColumnHeader_Country, Strings.GridColumnDesc_Country);
            m_gridMgr.SetColumnReadOnly(GridColumnID.Country, true);

            // Select the first list
            cbLists.SelectedIndex = cbLists.Items.Count > 0 ? 0 : -1;
            // Setting the index may already refresh through the change event, but going from -1 to
            // -1 fires nothing; the direct call covers that case, and the clear at the start of
            // SelectPointList keeps a second refresh from duplicating rows.
            SelectPointList();

            // In check-in mode, creating and importing lists is blocked, while adding fencers and
            // editing ranks stay available.
            if (AppInitializer.CheckInMode)
            {
                butNewList.Enabled = false;
                butImport.Enabled = false;
            }
        }

        /// <summary>
        /// Only a float value in the Rank1 column is passed to the presenter as the new ranking of
        /// the row's RankValue; other columns and values are ignored, and nothing happens when
        /// GetCell yields no cell.
        /// </summary>
        void gridFencers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = GridManager.GetCell(gridFencers, e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            DataGridViewRow row = gridFencers.Rows[e.RowIndex];
            
            GridColumnID cid = (GridColumnID)gridFencers.Columns[e.ColumnIndex].Tag;
            RankValue rv = (RankValue)row.Tag;
			if (cid == GridColumnID.Rank1)
			{
				if (cell.Value is float)
				{
					float rank = (float)cell.Value;
					m_pres.OnSetWeaponRanking(rv, rank);
				}
			}
        }

        // Handlers:
        private void butAdd_Click(object sender, EventArgs e)
        {
            PointList pl = cbLists.SelectedItem as PointList;
            if (pl == null)
                return;
            GenderMix gender;
            Weapon weapon = GetSelectedWeapon(out gender);

            IAuthorityData authData = AuthDataFactory.GetAuthData(m_pres.Authority);
            AddFencerForm frm = new AddFencerForm(m_pres.UnitOfWork, m_pres.Authority, m_pres.Tournament.ID, 0, authData);
            using (frm)
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;

                foreach (Person p in frm.FencersToAdd)
				{
					// Check if fencer already in list:
					bool alreadyInList = false;
					// The scan covers rows added earlier in this loop too, so a person listed
					// twice in FencersToAdd is added once; the match uses == on Person.
					foreach(DataGridViewRow chkRow in gridFencers.Rows)
					{
						if ( ((RankValue)chkRow.Tag).Fencer == p )
						{
							alreadyInList = true;
							break;
						}
					}
					if ( alreadyInList )
						continue;
					
					// Create the RankValue entity:
                    RankValue rv = new RankValue(p, weapon, pl, 0.0f);

                    // Display it in grid
                    DataGridViewRow row = this.RankValToRow(rv);
                    // The new RankValue starts at rank 0 and is only shown in the grid; this
                    // handler makes no save.
                    m_gridMgr.AddRow(row);
                }
            }
        }

        private void cbLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectPointList();
        }

        private void butNewList_Click(object sender, EventArgs e)
        {
            EditPointListForm frm = new EditPointListForm(this.m_pres.UnitOfWork, m_pres.Tournament, null);
            using (frm)
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;

                PointList newList = frm.EditedPointList;
                
                m_pres.Tournament.AddPointList(newList);

                // Put it into UI:
                cbLists.Items.Add(newList);
                // Selecting the new item raises cbLists_SelectedIndexChanged, which loads the grid
                // for the new list.
                cbLists.SelectedItem = newList;
            }
        }

        private void cbWeapon_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectPointList();
        }

        /// <summary>
        /// Imports ranks into the selected list for the selected weapon and gender; the presenter
        /// saves only when the wizard's Run returns true, yet the grid is reloaded either way.
        /// </summary>
        private void butImport_Click(object sender, EventArgs e)
        {
            PointList pl = cbLists.SelectedItem as PointList;
            if (pl == null)
                return;
            GenderMix gender;
            Weapon weapon = GetSelectedWeapon(out gender);

            // Setup the wizard:
            using (ImportPointRanksWizard wizard = new ImportPointRanksWizard(this.m_pres.UnitOfWork, m_pres.Authority, pl, weapon, gender))
            {
                // Run the wizard:
                if ( wizard.Run() )
                    m_pres.SaveChanges();
            }
            // Refresh the list
            this.SelectPointList();
        }

        private void butExport_Click(object sender, EventArgs e)
        {
            // The title fills the ViewPointRanksForm_PointRanks format with the displayed list and
            // weapon texts, as the print handler does.
            string titleMsg = String.Format(Strings.ViewPointRanksForm_PointRanks, cbLists.Text, cbWeapon.Text);
            ValneTix.UI.Reports.ReportHeader header = Report.GetTournamentReportHeader(titleMsg, null, m_pres.Tournament);
            m_gridMgr.Save(header, null, null);
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            string titleMsg = String.Format(Strings.ViewPointRanksForm_PointRanks, cbLists.Text, cbWeapon.Text);
            ValneTix.UI.Reports.ReportHeader header = Report.GetTournamentReportHeader(titleMsg, null, m_pres.Tournament);
            m_gridMgr.Print(header, 1);
        }

        #region Helpers
        void SelectPointList()
        {
            gridFencers.Rows.Clear();

            PointList pl = cbLists.SelectedItem as PointList;
            if (pl == null)
                return;

            GenderMix gender;
            Weapon weapon = GetSelectedWeapon(out gender);
            List<RankValue> rvs = m_pres.GetFencerRanks(pl, weapon, gender);
            
            // Fill up the grid:
            foreach (RankValue rv in rvs)
            {
                DataGridViewRow row = this.RankValToRow(rv);
                m_gridMgr.AddRow(row);
            }

            // Update width:
            m_gridMgr.ResizeColumnsToContents();
        }

        /// <summary>
        /// Builds a grid row tagged with the RankValue; a missing club, division or country becomes
        /// an empty string, and the division cell is set only when that column was added.
        /// </summary>
        DataGridViewRow RankValToRow(RankValue rv)
		{
			DataGridViewRow row = m_gridMgr.CreateRow(rv);
			m_gridMgr.SetCellValue(row, GridColumnID.Rank1, rv.Value);
			m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.MakeLongName(rv.Fencer));
			m_gridMgr.SetCellValue(row, GridColumnID.BirthDate, rv.Fencer.BirthDate);
			m_gridMgr.SetCellValue(row, GridColumnID.ClubName, rv.Fencer.Club1 == null ? "" : rv.Fencer.Club1.Name);
			if ( m_pres.HasDivisions )
				m_gridMgr.SetCellValue(row, GridColumnID.Division, rv.Fencer.Division == null ? "" : rv.Fencer.Division.Abbreviation );
			m_gridMgr.SetCellValue(row, GridColumnID.Country, rv.Fencer.Country == null ? "" : rv.Fencer.Country.Abbreviation );
            return row;
		}

        /// <summary>
        /// Index 0–2 gives Male, 3–5 Female and anything higher Any; within each group, positions
        /// 1, 4 and 7 mean Epee, positions 2, 5 and 8 mean Saber, and all others mean Foil. For
        /// example, index 5 gives Female and Saber, index 6 gives Any and Foil, and -1 gives Male
        /// and Foil.
        /// </summary>
        Weapon GetSelectedWeapon(out GenderMix gender)
        {
            int index = cbWeapon.SelectedIndex;
            if (index < 3)
                gender = GenderMix.Male;
            else if (index < 6)
                gender = GenderMix.Female;
            else
                gender = GenderMix.Any;
            switch (cbWeapon.SelectedIndex)
            {
                case 1:
                case 4:
                case 7:
                    return Weapon.Epee;
                case 2:
                case 5:
                case 8:
                    return Weapon.Saber;
                default:
                    return Weapon.Foil;
            };
        }
        #endregion

        #region Fields
        ViewPointRanksPresenter m_pres;
        GridManager m_gridMgr;
        #endregion
    }
}
