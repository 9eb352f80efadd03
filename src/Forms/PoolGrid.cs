/*
 * Shows one pool as an editable score grid built from a PoolViewModel and turns user edits into
 * events for the caller. SetViewModel and the RenderParams setter both call Rebuild, which
 * recreates every column and row; ShowScores then fills the score cells and UpdateReferees refills
 * both referee lists. A typed score passes through Grid_CellBeginEdit, Grid_CellEndEdit and
 * ParseScore, and OnChangeScore is raised only after the grid's event has returned. The
 * m_bRefreshing flag is shared between Rebuild and the handlers, so changes made by a rebuild
 * raise no events.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// A running pool's score sheet: one row per competitor with its affiliations, a score
    /// column per opponent, and its victories, V/M, touches scored and received, indicator and
    /// place; the two referees above. A score cell takes "V", "V4", "4" or "D4" (blank clears);
    /// in an ABC team pool a cell opens the team match instead.
    /// </summary>
    public class PoolGrid : UserControl
    {
        /// <summary>
        /// Returning false refuses the change, and the grid then redraws the view model's scores
        /// over the typed text.
        /// </summary>
        public delegate bool ChangeScoreFunc(long compID, long oppID, BoutScore newScore);
        public delegate void ChangeRefereeFunc(int refNum, int poolNum, long refID);
        /// <summary>
        /// Called when the last entry of a referee list is picked; the ID it returns is passed on,
        /// and 0 is used when no handler is attached.
        /// </summary>
        public delegate long NewRefereeFunc();
        /// <summary>
        /// Raised only in ABC pools, with the row competitor's ID and the column opponent's ID of
        /// the chosen cell.
        /// </summary>
        public delegate void SelectScoreBoxFunc(long compID, long oppID);

        public event ChangeScoreFunc OnChangeScore;
        public event ChangeRefereeFunc OnChangeReferee;
        public event NewRefereeFunc OnNewReferee;
        public event SelectScoreBoxFunc OnSelectABCScoreBox;

        /// <summary>
        /// Shared by every PoolGrid and read only when Rebuild creates the columns, so a change
        /// shows after the next rebuild. A hidden column keeps its index.
        /// </summary>
        public static bool ShowClubs = true;
        public static bool ShowDivisions;
        public static bool ShowCountries;
        public static bool ShowRatings;

        /// <summary>
        /// Columns 0–5 are #, name, club, division, country and rating, so competitor i's score
        /// column is 6 + i. With 5 competitors, scores fill columns 6–10 and the six statistics
        /// fill columns 11–16.
        /// </summary>
        private const int kFirstScoreCol = 6;
        private readonly DataGridView m_grid = new DataGridView();
        private readonly Panel m_top = new Panel();
        private readonly Label m_title = new Label();
        private readonly ComboBox m_ref1 = new ComboBox();
        private readonly ComboBox m_ref2 = new ComboBox();
        private PoolViewModel m_vm;
        private IPoolRenderParams m_params = new PoolRenderParamsMedium();
        /// <summary>
        /// Set while Rebuild replaces cells and lists, so Grid_CellEndEdit and OnRefereeChosen
        /// ignore the changes it causes.
        /// </summary>
        private bool m_bRefreshing;
        /// <summary>
        /// Kept so that Rebuild can restore the highlight after recreating the rows; 0 means no
        /// competitor is highlighted.
        /// </summary>
        private long m_selectedID;

        public PoolGrid()
        {
            m_title.AutoSize = true;
            m_title.Location = new Point(4, 8);
            m_ref1.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ref2.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ref1.Width = m_ref2.Width = 180;
            var lblRefs = new Label { AutoSize = true, Text = Strings.PoolGrid_Referees, Location = new Point(120, 8) };
            m_ref1.Location = new Point(200, 4);
            m_ref2.Location = new Point(390, 4);
            m_ref1.SelectionChangeCommitted += OnRefereeChosen;
            m_ref2.SelectionChangeCommitted += OnRefereeChosen;
            m_top.Controls.AddRange(new Control[] { m_title, lblRefs, m_ref1, m_ref2 });
            m_top.Dock = DockStyle.Top;
            m_top.Height = 32;

            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.AllowUserToResizeRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            m_grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            m_grid.BackgroundColor = SystemColors.Window;
            m_grid.CellBeginEdit += Grid_CellBeginEdit;
            m_grid.CellEndEdit += Grid_CellEndEdit;
            m_grid.CellDoubleClick += Grid_CellDoubleClick;

            Controls.Add(m_grid);
            Controls.Add(m_top);
        }

        /// <summary>
        /// Highest touch count ParseScore accepts and the value a bare "V" stands for. It is 0
        /// until set, and then only blank, "V" and zero scores parse.
        /// </summary>
        public int MaxScore { get; set; }

        private bool m_bReadOnly;
        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set
            {
                m_bReadOnly = value;
                // Only the referee lists are disabled here; Grid_CellBeginEdit reads the same
                // field to refuse score edits.
                m_ref1.Enabled = m_ref2.Enabled = !value;
            }
        }

        public bool ShowPoolTitle
        {
            get { return m_title.Visible; }
            set { m_title.Visible = value; }
        }

        public bool ShowReferees
        {
            get { return m_top.Visible; }
            set { m_top.Visible = value; }
        }

        public IPoolRenderParams RenderParams
        {
            get { return m_params; }
            set
            {
                // A null value falls back to the medium sizes, and every assignment rebuilds the
                // grid so the new font, row height and score width take effect.
                m_params = value ?? new PoolRenderParamsMedium();
                Rebuild();
            }
        }

        /// <summary>
        /// The grid itself (for printing and tries).
        /// </summary>
        internal DataGridView Grid
        {
            get { return m_grid; }
        }

        public void SetViewModel(PoolViewModel vm)
        {
            m_vm = vm;
            Rebuild();
        }

        public void HideScoreBox()
        {
            // CancelEdit discards the typed text before EndEdit leaves edit mode. ShowScores then
            // rewrites every score cell from the view model.
            if (m_grid.IsCurrentCellInEditMode)
            {
                m_grid.CancelEdit();
                m_grid.EndEdit();
            }
            ShowScores();
        }

        /// <summary>
        /// Puts the cursor in the first bout's box, in the order rows are listed.
        /// </summary>
        public void SelectFirstScoreBox()
        {
            if (m_vm == null)
                return;
            // Scans row by row, then opponent by opponent, and stops at the first cell that has a
            // bout but an empty score. If every bout is scored, the current cell is left
            // unchanged.
            for (int r = 0; r < m_vm.Rows.Count; r++)
            {
                for (int c = 0; c < m_vm.Rows.Count; c++)
                {
                    if (m_vm.HasBout(r, c) && m_vm.GetScore(r, c).Length == 0)
                    {
                        m_grid.CurrentCell = m_grid.Rows[r].Cells[kFirstScoreCol + c];
                        return;
                    }
                }
            }
        }

        public void SetSelectedCompetitor(long id)
        {
            m_selectedID = id;
            foreach (DataGridViewRow row in m_grid.Rows)
                row.DefaultCellStyle.BackColor = (id != 0 && m_vm != null && m_vm.Rows[row.Index].ID == id) ? Color.LightSkyBlue : Color.Empty;
        }

        private void Rebuild()
        {
            // Any pending typed text is discarded before the cells it belongs to are cleared.
            if (m_grid.IsCurrentCellInEditMode)
                m_grid.CancelEdit();
            m_bRefreshing = true;
            m_grid.Font = new Font(FontFamily.GenericSansSerif, m_params.FontSize);
            m_grid.Rows.Clear();
            m_grid.Columns.Clear();
            if (m_vm == null)
            {
                m_bRefreshing = false;
                return;
            }

            m_title.Text = Strings.PoolGrid_PoolNum + m_vm.PoolNum;
            AddColumn("#", true, 30);
            AddColumn(Strings.GridColumnHeader_Name, true, 0).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AddColumn(Strings.GridColumnHeader_Club, ShowClubs, 0).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AddColumn(Strings.GridColumnHeader_Division, ShowDivisions, 0).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AddColumn(Strings.GridColumnHeader_Country, ShowCountries, 0).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AddColumn(Strings.GridColumnHeader_Rating, ShowRatings, 0).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            // Adds one score column per competitor, headed by its row number. These are the only
            // columns made editable, and cells without a bout are locked again further down.
            for (int i = 0; i < m_vm.Rows.Count; i++)
                AddColumn((i + 1).ToString(CultureInfo.CurrentCulture), true, m_params.ScoreWidth).ReadOnly = false;
            foreach (string h in new[] { "V", "V/M", "TS", "TR", "Ind", "Pl" })
                AddColumn(h, true, m_params.ScoreWidth + 8);

            for (int r = 0; r < m_vm.Rows.Count; r++)
            {
                PoolCompetitorViewModel c = m_vm.Rows[r];
                var cells = new object[m_grid.Columns.Count];
                cells[0] = (r + 1).ToString(CultureInfo.CurrentCulture);
                cells[1] = c.Name;
                cells[2] = c.Club.Abbreviation;
                cells[3] = c.Division.Abbreviation;
                cells[4] = c.Country.Abbreviation;
                cells[5] = c.Rating;
                // Index of the first statistics column, which comes right after the last score
                // column.
                int stats = kFirstScoreCol + m_vm.Rows.Count;
                // A withdrawn, excluded or no-show competitor gets only a reason text in the
                // victories column. The other statistics stay empty, and the row is greyed further
                // down.
                if (c.WDXReason == null)
                {
                    PoolResult res = c.Result;
                    cells[stats] = res.Victories;
                    cells[stats + 1] = res.WinPercentage.ToString("0.00", CultureInfo.CurrentCulture);
                    cells[stats + 2] = res.TouchesScored;
                    cells[stats + 3] = res.TouchesReceived;
                    // The format "+#;-#;0" writes 5 as "+5", -3 as "-3" and 0 as "0".
                    cells[stats + 4] = res.Indicator.ToString("+#;-#;0", CultureInfo.CurrentCulture);
                    cells[stats + 5] = res.Place;
                }
                else
                {
                    cells[stats] = c.WDXReason == WDXReason.Withdrawn ? Strings.PoolGrid_Withdrawn :
                                   c.WDXReason == WDXReason.Excluded ? Strings.PoolGrid_Excluded : Strings.PoolGrid_NoShow;
                }
                int idx = m_grid.Rows.Add(cells);
                DataGridViewRow row = m_grid.Rows[idx];
                row.Height = m_params.RowHeight;
                for (int col = 0; col < m_vm.Rows.Count; col++)
                {
                    DataGridViewCell cell = row.Cells[kFirstScoreCol + col];
                    // Cells with no bout are locked. The competitor's own diagonal cell (col == r)
                    // is dark grey, and the others are light grey.
                    if (!m_vm.HasBout(r, col))
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = col == r ? Color.DimGray : Color.LightGray;
                    }
                }
                if (c.WDXReason != null)
                    row.DefaultCellStyle.ForeColor = Color.Gray;
            }
            ShowScores();
            UpdateReferees();
            SetSelectedCompetitor(m_selectedID);
            m_bRefreshing = false;
        }

        private DataGridViewColumn AddColumn(string header, bool visible, int width)
        {
            // Columns start read-only and unsortable, so clicking a header can't reorder grid rows
            // away from the view-model indexes that every handler relies on.
            var col = new DataGridViewTextBoxColumn { HeaderText = header, ReadOnly = true, Visible = visible, SortMode = DataGridViewColumnSortMode.NotSortable };
            if (width > 0)
                col.Width = width;
            // A width of 0 gives an auto-sized, left-aligned column; any fixed width gives a
            // centred one.
            col.DefaultCellStyle.Alignment = width > 0 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            m_grid.Columns.Add(col);
            return col;
        }

        private void ShowScores()
        {
            if (m_vm == null)
                return;
            // Bounded by both counts, so a grid with fewer rows than the view model is not indexed
            // past its end.
            for (int r = 0; r < m_vm.Rows.Count && r < m_grid.Rows.Count; r++)
            {
                for (int c = 0; c < m_vm.Rows.Count; c++)
                {
                    string s = m_vm.GetScore(r, c);
                    DataGridViewCell cell = m_grid.Rows[r].Cells[kFirstScoreCol + c];
                    cell.Value = s;
                    if (m_vm.HasBout(r, c))
                        cell.Style.ForeColor = s.StartsWith("V", StringComparison.Ordinal) ? Color.Blue : Color.Black;
                }
            }
        }

        private void UpdateReferees()
        {
            foreach (ComboBox cb in new[] { m_ref1, m_ref2 })
            {
                // Each list is rebuilt as a blank entry, then the round's referees sorted by name,
                // then a final new-referee entry. OnRefereeChosen relies on the first and last
                // indexes having these fixed meanings.
                cb.Items.Clear();
                cb.Items.Add("");
                foreach (RefereeViewModel r in m_vm.RoundReferees.OrderBy(r => r.Name))
                    cb.Items.Add(r);
                cb.Items.Add(Strings.General_NewReferee);
                RefereeViewModel sel = cb == m_ref1 ? m_vm.Referee1 : m_vm.Referee2;
                // The current referee is matched by ID within RoundReferees, so the selected item
                // is an instance already in the list. A referee missing from the round list shows
                // as blank.
                RefereeViewModel item = sel == null ? null : m_vm.RoundReferees.FirstOrDefault(r => r.ID == sel.ID);
                if (item != null)
                    cb.SelectedItem = item;
                else
                    cb.SelectedIndex = 0;
            }
        }

        private void OnRefereeChosen(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            // Does nothing during Rebuild, without a view model, or when no handler listens.
            if (m_bRefreshing || m_vm == null || OnChangeReferee == null)
                return;
            long id;
            // With three round referees the list holds five entries: index 0 is blank (ID 0),
            // indexes 1–3 are the referees, and index 4 asks OnNewReferee for an ID.
            if (cb.SelectedIndex == cb.Items.Count - 1)
                id = OnNewReferee == null ? 0 : OnNewReferee();
            else
                id = cb.SelectedItem is RefereeViewModel ? ((RefereeViewModel)cb.SelectedItem).ID : 0;
            // Slot 1 or 2 is chosen by which list raised the event.
            OnChangeReferee(cb == m_ref1 ? 1 : 2, m_vm.PoolNum, id);
        }

        private bool IsScoreCell(int row, int col)
        {
            // Maps a grid column to a competitor index. The header row (-1), the fixed and
            // statistics columns, and cells without a bout are not score cells.
            int c = col - kFirstScoreCol;
            return m_vm != null && row >= 0 && c >= 0 && c < m_vm.Rows.Count && m_vm.HasBout(row, c);
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Non-score cells, and every cell while the grid is read-only, never enter edit mode.
            if (m_bReadOnly || !IsScoreCell(e.RowIndex, e.ColumnIndex))
            {
                e.Cancel = true;
                return;
            }
            // In ABC team pools a cell can't be typed into: the edit is cancelled and the team
            // match is requested instead.
            if (m_vm.IsABC)
            {
                e.Cancel = true;
                RaiseABC(e.RowIndex, e.ColumnIndex);
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click is a second way to open an ABC team match; it checks only the pool type
            // and the cell.
            if (m_vm != null && m_vm.IsABC && IsScoreCell(e.RowIndex, e.ColumnIndex))
                RaiseABC(e.RowIndex, e.ColumnIndex);
        }

        private void RaiseABC(int row, int col)
        {
            if (OnSelectABCScoreBox != null)
                OnSelectABCScoreBox(m_vm.Rows[row].ID, m_vm.Rows[col - kFirstScoreCol].ID);
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored while Rebuild is changing cells, and for any cell that is not a score cell.
            if (m_bRefreshing || !IsScoreCell(e.RowIndex, e.ColumnIndex))
                return;
            string text = Convert.ToString(m_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture) ?? "";
            int col = e.ColumnIndex - kFirstScoreCol;
            // An unchanged score raises nothing, for example retyping "V5" over a stored "V5" or
            // leaving a blank cell blank.
            if (text.Trim() == m_vm.GetScore(e.RowIndex, col))
                return;
            BoutScore score = ParseScore(text);
            if (score == null)
            {
                MessageBox.Show(Strings.PoolGrid_InvalidScore, Strings.PoolGrid_InvalidScoreTitle);
                // Puts the stored score back so the invalid text doesn't stay in the cell.
                m_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = m_vm.GetScore(e.RowIndex, col);
                return;
            }
            // The IDs are read now because the deferred call may run after a rebuild has replaced
            // the rows.
            long compID = m_vm.Rows[e.RowIndex].ID;
            long oppID = m_vm.Rows[col].ID;
            // The presenter redraws the grid, which can't happen inside the grid's own event.
            BeginInvoke(new Action(() =>
            {
                // A refused change redraws the scores from the view model, removing the typed
                // value.
                if (OnChangeScore != null && !OnChangeScore(compID, oppID, score))
                    ShowScores();
            }));
        }

        /// <summary>
        /// "V" (a win by MaxScore), "V4", "4" or "D4" (a loss); blank for none; null when invalid.
        /// </summary>
        internal BoutScore ParseScore(string text)
        {
            // Input is trimmed and upper-cased, so "v4" reads as "V4". With MaxScore 5: "V" gives
            // a win by 5, "v4" a win by 4, and "D3" or "3" a loss with 3. "6" exceeds MaxScore,
            // and "D", "-1" or "4.0" fail to parse; each of these gives null.
            string s = text.Trim().ToUpperInvariant();
            if (s.Length == 0)
                return new BoutScore();
            bool bVictory = s[0] == 'V';
            if (bVictory || s[0] == 'D')
                s = s.Substring(1);
            int n;
            if (s.Length == 0 && bVictory)
                n = MaxScore;
            else if (!int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out n))
                return null;
            if (n > MaxScore)
                return null;
            return new BoutScore(n, bVictory);
        }
    }
}
