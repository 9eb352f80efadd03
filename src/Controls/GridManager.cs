using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Runs a DataGridView for a form: adds typed columns named by GridColumnID (the column's Tag
    /// is its ID and its Name the ID's name), makes rows tagged with their model object, sets and
    /// reads cells by ID, sorts by column (with optional GridColumnSorter per column), lets the
    /// user show, hide and reorder columns from the header's context menu, and saves that layout
    /// as text ("LastName/1;Suffix/0;…;sort:LastName/A"), which the forms keep as a preference and
    /// edit by plain replacement. It also prints the grid and saves it (text, CSV, HTML or spreadsheet).
    /// Call InitialzeGrid first, then add the columns, then create rows.
    /// </summary>
    class GridManager
    {
        /// <summary>
        /// The font of the grid's cells.
        /// </summary>
        public enum GridFontSize
        {
            Tiny,
            Small,
            Normal
        }

        /// <summary>
        /// Raised when the user presses a button cell of a button column; once for each selected
        /// row when the column allows it and the pressed row is among them.
        /// </summary>
        public delegate void RowButtonClickFunc(DataGridViewRow row, GridColumnID colID);

        public event RowButtonClickFunc RowButtonClicked;

        private const string kSelectColumnName = "Select";
        private const string kSortToken = "sort:";
        private const char kTokenSeparator = ';';
        private const char kValueSeparator = '/';
        private const int kButtonColumnWidth = 50;
        private const int kSelectColumnWidth = 30;
        private const int kRowHeaderWidth = 45;

        private static readonly Color s_readOnlyBackColor = Color.FromArgb(235, 235, 235);

        private DataGridView m_grid;
        private bool m_bAllowColumnConfig;
        private bool m_bShowRowNumbers;
        private bool m_bSortable = true;
        private int m_bulkDepth;

        private readonly Dictionary<int, DataGridViewColumn> m_columns = new Dictionary<int, DataGridViewColumn>();
        private readonly Dictionary<int, string> m_descriptions = new Dictionary<int, string>();
        private readonly Dictionary<int, GridColumnSorter> m_sorters = new Dictionary<int, GridColumnSorter>();
        private readonly HashSet<int> m_requiredCols = new HashSet<int>();
        private readonly HashSet<int> m_blankIfZeroCols = new HashSet<int>();
        private readonly HashSet<int> m_unsortableCols = new HashSet<int>();
        private readonly HashSet<int> m_multiSelectButtonCols = new HashSet<int>();
        private readonly HashSet<int> m_lockedCols = new HashSet<int>();
        private readonly Dictionary<int, string[]> m_suggestions = new Dictionary<int, string[]>();

        private DataGridViewColumn m_sortColumn;
        private SortOrder m_sortOrder = SortOrder.Ascending;
        private ContextMenuStrip m_headerMenu;

        #region Grid

        /// <summary>
        /// The grid this manager runs.
        /// </summary>
        public DataGridView Grid
        {
            get { return m_grid; }
        }

        /// <summary>
        /// Takes over a grid: removes its columns and rows, and hooks the grid's events.
        /// bAllowColumnConfig lets the user reorder columns and show or hide them from the
        /// header's context menu; bShowRowNumbers numbers the visible rows in the row headers.
        /// </summary>
        public void InitialzeGrid(DataGridView grid, bool bAllowColumnConfig, bool bShowRowNumbers, GridFontSize fontSize)
        {
            if (m_grid != null)
                RemoveGridEvents();

            m_grid = grid;
            m_bAllowColumnConfig = bAllowColumnConfig;
            m_bShowRowNumbers = bShowRowNumbers;
            m_columns.Clear();
            m_descriptions.Clear();
            m_sorters.Clear();
            m_requiredCols.Clear();
            m_blankIfZeroCols.Clear();
            m_unsortableCols.Clear();
            m_multiSelectButtonCols.Clear();
            m_lockedCols.Clear();
            m_suggestions.Clear();
            m_sortColumn = null;
            m_sortOrder = SortOrder.Ascending;
            m_bSortable = true;

            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AllowUserToOrderColumns = bAllowColumnConfig;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.RowHeadersVisible = bShowRowNumbers;
            if (bShowRowNumbers)
            {
                grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                grid.RowHeadersWidth = kRowHeaderWidth;
            }

            float points;
            switch (fontSize)
            {
                case GridFontSize.Tiny:
                    points = 7f;
                    break;
                case GridFontSize.Small:
                    points = 8.25f;
                    break;
                default:
                    points = 9.75f;
                    break;
            }
            grid.Font = new Font(grid.Font.FontFamily, points, FontStyle.Regular, GraphicsUnit.Point);

            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.CellClick += Grid_CellClick;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            grid.DataError += Grid_DataError;
            grid.RowPostPaint += Grid_RowPostPaint;
            grid.EditingControlShowing += Grid_EditingControlShowing;
        }

        /// <summary>
        /// Unhooks the manager from its grid's events, before a new manager takes the grid over
        /// or the form closes. The columns and rows stay.
        /// </summary>
        public void RemoveGridEvents()
        {
            if (m_grid == null)
                return;
            m_grid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
            m_grid.CellClick -= Grid_CellClick;
            m_grid.CellFormatting -= Grid_CellFormatting;
            m_grid.CurrentCellDirtyStateChanged -= Grid_CurrentCellDirtyStateChanged;
            m_grid.DataError -= Grid_DataError;
            m_grid.RowPostPaint -= Grid_RowPostPaint;
            m_grid.EditingControlShowing -= Grid_EditingControlShowing;
            if (m_headerMenu != null)
            {
                m_headerMenu.Dispose();
                m_headerMenu = null;
            }
        }

        /// <summary>
        /// Runs an operation over the whole grid (showing or hiding many rows, refilling combo
        /// lists…) with sizing and layout suspended until it ends.
        /// </summary>
        public void PerformBulkOperation(Action<DataGridView> operation)
        {
            if (m_grid == null)
                return;
            if (m_bulkDepth > 0)
            {
                operation(m_grid);
                return;
            }

            DataGridViewAutoSizeColumnsMode colsMode = m_grid.AutoSizeColumnsMode;
            DataGridViewAutoSizeRowsMode rowsMode = m_grid.AutoSizeRowsMode;
            ++m_bulkDepth;
            m_grid.SuspendLayout();
            try
            {
                if (colsMode != DataGridViewAutoSizeColumnsMode.None && colsMode != DataGridViewAutoSizeColumnsMode.Fill)
                    m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                if (rowsMode != DataGridViewAutoSizeRowsMode.None)
                    m_grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                operation(m_grid);
            }
            finally
            {
                if (m_grid.AutoSizeColumnsMode != colsMode)
                    m_grid.AutoSizeColumnsMode = colsMode;
                if (m_grid.AutoSizeRowsMode != rowsMode)
                    m_grid.AutoSizeRowsMode = rowsMode;
                m_grid.ResumeLayout();
                --m_bulkDepth;
                m_grid.Invalidate();
            }
        }

        #endregion

        #region Adding columns

        public DataGridViewColumn AddTextColumn(GridColumnID id, string header, string desc)
        {
            return AddColumn(id, new DataGridViewTextBoxColumn(), header, desc);
        }

        public DataGridViewColumn AddIntColumn(GridColumnID id, bool bBlankIfZero, string header, string desc)
        {
            return AddNumberColumn(id, typeof(int), bBlankIfZero, null, header, desc);
        }

        public DataGridViewColumn AddUintColumn(GridColumnID id, bool bBlankIfZero, string header, string desc)
        {
            return AddNumberColumn(id, typeof(uint), bBlankIfZero, null, header, desc);
        }

        /// <summary>
        /// A float column, shown with at most two decimals; blank-if-zero shows values within 0.001
        /// of zero as an empty cell.
        /// </summary>
        public DataGridViewColumn AddFloatColumn(GridColumnID id, bool bBlankIfZero, string header, string desc)
        {
            return AddNumberColumn(id, typeof(float), bBlankIfZero, "0.##", header, desc);
        }

        /// <summary>
        /// A float column of money, shown with two decimals.
        /// </summary>
        public DataGridViewColumn AddCurrencyColumn(GridColumnID id, bool bBlankIfZero, string header, string desc)
        {
            return AddNumberColumn(id, typeof(float), bBlankIfZero, "0.00", header, desc);
        }

        /// <summary>
        /// A date and time column, shown as short date and short time.
        /// </summary>
        public DataGridViewColumn AddDateTimeColumn(GridColumnID id, string header, string desc)
        {
            DataGridViewColumn col = AddColumn(id, new DataGridViewTextBoxColumn(), header, desc);
            col.ValueType = typeof(DateTime);
            col.CellTemplate.ValueType = col.ValueType;
            col.DefaultCellStyle.Format = "g";
            return col;
        }

        /// <summary>
        /// A date column; format is a DateTime format string, null for the short date.
        /// </summary>
        public DataGridViewColumn AddDateColumn(GridColumnID id, string format, string header, string desc)
        {
            DataGridViewColumn col = AddColumn(id, new DataGridViewTextBoxColumn(), header, desc);
            col.ValueType = typeof(DateTime);
            col.CellTemplate.ValueType = col.ValueType;
            col.DefaultCellStyle.Format = string.IsNullOrEmpty(format) ? "d" : format;
            return col;
        }

        public DataGridViewColumn AddTimeSpanColumn(GridColumnID id, string header, string desc)
        {
            DataGridViewColumn col = AddColumn(id, new DataGridViewTextBoxColumn(), header, desc);
            col.ValueType = typeof(TimeSpan);
            col.CellTemplate.ValueType = col.ValueType;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            return col;
        }

        /// <summary>
        /// A check box column of bool values; new rows hold false.
        /// </summary>
        public DataGridViewColumn AddBoolColumn(GridColumnID id, string header, string desc)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.ValueType = typeof(bool);
            col.FalseValue = false;
            col.TrueValue = true;
            return AddColumn(id, col, header, desc);
        }

        /// <summary>
        /// The check box column named "Select" that marks rows for GetSelectedRows. It is always
        /// shown, stays editable, and its header offers check/uncheck all or the selected rows.
        /// </summary>
        public DataGridViewColumn AddSelectionColumn(GridColumnID id)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.ValueType = typeof(bool);
            col.FalseValue = false;
            col.TrueValue = true;
            AddColumn(id, col, "", "");
            col.Name = kSelectColumnName;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col.Width = kSelectColumnWidth;
            col.Resizable = DataGridViewTriState.False;
            m_requiredCols.Add((int)id);
            m_unsortableCols.Add((int)id);
            return col;
        }

        /// <summary>
        /// A column of buttons that show text and raise RowButtonClicked; with allowMultiSelect a
        /// press on one of several selected rows raises it for each of them.
        /// </summary>
        public DataGridViewColumn AddButtonColumn(GridColumnID id, string text, bool allowMultiSelect)
        {
            DataGridViewButtonColumn col = new DataGridViewButtonColumn();
            col.Text = text;
            col.UseColumnTextForButtonValue = true;
            AddColumn(id, col, "", "");
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col.Width = kButtonColumnWidth;
            m_unsortableCols.Add((int)id);
            if (allowMultiSelect)
                m_multiSelectButtonCols.Add((int)id);
            return col;
        }

        /// <summary>
        /// A drop-down column; its items are set later by SetComboBoxColumnItems.
        /// </summary>
        public DataGridViewColumn AddComboBoxColumn(GridColumnID id, string header, string desc)
        {
            DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
            col.CellTemplate = new GridComboBoxCell();
            col.DisplayStyleForCurrentCellOnly = true;
            col.FlatStyle = FlatStyle.Flat;
            return AddColumn(id, col, header, desc);
        }

        /// <summary>
        /// A drop-down column of fixed text choices.
        /// </summary>
        public DataGridViewColumn AddComboBoxColumn(GridColumnID id, string[] items, string header, string desc)
        {
            DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)AddComboBoxColumn(id, header, desc);
            col.Items.AddRange(items);
            return col;
        }

        /// <summary>
        /// The column of a competitor's CheckInState (see CheckInColumn); new rows are not checked
        /// in.
        /// </summary>
        /// <summary>
        /// A column of weapon ratings as text: typed text is read by the rating factory through
        /// the editor (the presenter) and shown as the factory writes it; text it can't read is
        /// refused with its error (WeaponRatingCell). The rating letters are offered while typing.
        /// weapon is the ratings' weapon, Unknown for the weapon of the event shown.
        /// </summary>
        public DataGridViewColumn AddWeaponRatingColumn(GridColumnID id, Weapon weapon, IWeaponRatingFactory factory,
            IWeaponRatingEditor editor, string header, string desc)
        {
            DataGridViewColumn col = AddColumn(id, new WeaponRatingColumn(weapon, factory, editor), header, desc);
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (factory != null && !factory.IsNumeric)
                m_suggestions[(int)id] = factory.RatingLetters.ToArray();
            return col;
        }

        /// <summary>
        /// A column of memberships as text, "authority number" (e.g. "USFA 100123456"); the
        /// authorities' abbreviations are offered while typing.
        /// </summary>
        public DataGridViewColumn AddMembershipColumn(GridColumnID id, IEnumerable<string> authAbbrs, string header, string desc)
        {
            DataGridViewColumn col = AddColumn(id, new DataGridViewTextBoxColumn(), header, desc);
            m_suggestions[(int)id] = (authAbbrs ?? Enumerable.Empty<string>()).Select(a => a + " ").ToArray();
            return col;
        }

        public DataGridViewColumn AddCheckInColumn(GridColumnID id, string header, string desc)
        {
            return AddColumn(id, new CheckInColumn(), header, desc);
        }

        #endregion

        #region Column settings

        /// <summary>
        /// The index of the column in the grid, -1 if the grid has no such column.
        /// </summary>
        public int GetColumnIndex(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            return col == null ? -1 : col.Index;
        }

        public bool IsColumnVisible(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            return col != null && col.Visible;
        }

        /// <summary>
        /// Shows or hides a column; a required column stays shown. Unknown IDs are ignored, as by
        /// all the column setters.
        /// </summary>
        public void SetColumnVisible(GridColumnID id, bool bVisible)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            col.Visible = bVisible || m_requiredCols.Contains((int)id);
        }

        /// <summary>
        /// Makes a column always shown: the user can't hide it and saved layouts don't.
        /// </summary>
        public void SetColumnRequired(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            m_requiredCols.Add((int)id);
            col.Visible = true;
        }

        public void SetColumnTitle(GridColumnID id, string title)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col != null)
                col.HeaderText = title;
        }

        /// <summary>
        /// Makes a column read-only; bGrayBackground also shades its cells to show it.
        /// </summary>
        public void SetColumnReadOnly(GridColumnID id, bool bGrayBackground)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            col.ReadOnly = true;
            m_lockedCols.Add((int)id);
            col.DefaultCellStyle.BackColor = bGrayBackground ? s_readOnlyBackColor : Color.Empty;
        }

        /// <summary>
        /// Makes a column editable again, with the normal colours.
        /// </summary>
        public void SetColumnReadWrite(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            if (!m_grid.ReadOnly)
                col.ReadOnly = false;
            m_lockedCols.Remove((int)id);
            col.DefaultCellStyle.BackColor = Color.Empty;
            col.DefaultCellStyle.ForeColor = Color.Empty;
        }

        /// <summary>
        /// Makes a column read-only and greyed out (shaded, with grey text).
        /// </summary>
        public void SetColumnDisabled(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            col.ReadOnly = true;
            m_lockedCols.Add((int)id);
            col.DefaultCellStyle.BackColor = s_readOnlyBackColor;
            col.DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }

        public void SetColumnAlignment(GridColumnID id, DataGridViewContentAlignment alignment)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col != null)
                col.DefaultCellStyle.Alignment = alignment;
        }

        /// <summary>
        /// Sizes a column as a share of the grid's width: it fills, weighted by fillWeight.
        /// </summary>
        public void SetColumnFillWeight(GridColumnID id, float fillWeight)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            col.FillWeight = fillWeight;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lets the last column (in display order) fill the rest of the grid's width.
        /// </summary>
        public void SetLastColumnToFill()
        {
            if (m_grid == null)
                return;
            DataGridViewColumn last = m_grid.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if (last == null && m_grid.Columns.Count > 0)
                last = m_grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Last();
            if (last != null)
                last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Sizes each column that doesn't fill to its header and contents.
        /// </summary>
        public void ResizeColumnsToContents()
        {
            if (m_grid == null)
                return;
            foreach (DataGridViewColumn col in m_grid.Columns)
            {
                if (col.Visible && col.InheritedAutoSizeMode != DataGridViewAutoSizeColumnMode.Fill &&
                    !(col is DataGridViewButtonColumn) && col.Name != kSelectColumnName)
                {
                    m_grid.AutoResizeColumn(col.Index, DataGridViewAutoSizeColumnMode.AllCells);
                }
            }
        }

        /// <summary>
        /// Sets the background colour of one cell.
        /// </summary>
        public void SetCellBackgroundColor(DataGridViewRow row, GridColumnID id, Color color)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col != null)
                row.Cells[col.Index].Style.BackColor = color;
        }

        /// <summary>
        /// Fills a drop-down column with objects, shown by their displayMember property; a cell's
        /// value is the object itself (SetCellValue takes the object, an empty string clears the
        /// cell). Pass the list again after changing it to refresh the drop-downs.
        /// </summary>
        public void SetComboBoxColumnItems(GridColumnID id, IEnumerable items, string displayMember)
        {
            DataGridViewComboBoxColumn col = FindColumn(id) as DataGridViewComboBoxColumn;
            if (col == null)
                return;

            List<object> all = new List<object>();
            if (items != null)
            {
                foreach (object item in items)
                    all.Add(item);
            }

            // Binding reads displayMember from the list's item type, so the list is typed to the
            // items' common type.
            Type itemType = CommonType(all);
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            foreach (object item in all)
                list.Add(item);

            col.DataSource = null;
            col.Items.Clear();
            col.ValueMember = "";
            col.DisplayMember = displayMember ?? "";
            col.DataSource = list;
        }

        /// <summary>
        /// True if the drop-down column offers the item (or the item is null, which it always
        /// allows); false if the column is missing or lacks it.
        /// </summary>
        public bool DoesComboColContain(GridColumnID id, object item)
        {
            DataGridViewComboBoxColumn col = FindColumn(id) as DataGridViewComboBoxColumn;
            if (col == null)
                return false;
            if (item == null)
                return true;
            IEnumerable list = col.DataSource as IEnumerable ?? col.Items;
            foreach (object o in list)
            {
                if (Equals(o, item))
                    return true;
            }
            return false;
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Sorts the grid by a column, ascending, now and on each ReSortGrid.
        /// </summary>
        public void SetSortColumn(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            m_sortColumn = col;
            m_sortOrder = SortOrder.Ascending;
            ReSortGrid();
        }

        /// <summary>
        /// Sorts the grid again by the last sort column and direction, e.g. after rows were added
        /// or changed.
        /// </summary>
        public void ReSortGrid()
        {
            if (m_grid == null || m_sortColumn == null || m_sortColumn.DataGridView != m_grid || m_grid.Rows.Count < 1)
                return;

            m_grid.EndEdit();
            GridColumnSorter sorter;
            if (!m_sorters.TryGetValue((int)(GridColumnID)m_sortColumn.Tag, out sorter))
                sorter = new GridColumnSorter();
            sorter.ColumnIndex = m_sortColumn.Index;
            sorter.SortOrder = m_sortOrder;
            sorter.RememberOrder(m_grid);
            try
            {
                m_grid.Sort(sorter);
            }
            finally
            {
                sorter.RememberOrder(null);
            }

            foreach (DataGridViewColumn col in m_grid.Columns)
            {
                if (col.SortMode != DataGridViewColumnSortMode.NotSortable)
                    col.HeaderCell.SortGlyphDirection = col == m_sortColumn ? m_sortOrder : SortOrder.None;
            }
        }

        /// <summary>
        /// Stops the user from sorting any column by its header; a sort already applied stays.
        /// </summary>
        public void SetGridUnsortable()
        {
            m_bSortable = false;
            if (m_grid == null)
                return;
            foreach (DataGridViewColumn col in m_grid.Columns)
            {
                col.HeaderCell.SortGlyphDirection = SortOrder.None;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Stops the user from sorting by one column.
        /// </summary>
        public void SetColumnUnsortable(GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null)
                return;
            m_unsortableCols.Add((int)id);
            col.HeaderCell.SortGlyphDirection = SortOrder.None;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Sorts a column by the given sorter instead of by its cell values.
        /// </summary>
        public void SetColumnSorter(GridColumnID id, GridColumnSorter sorter)
        {
            if (sorter == null)
                m_sorters.Remove((int)id);
            else
                m_sorters[(int)id] = sorter;
        }

        #endregion

        #region Rows and cells

        /// <summary>
        /// A new row with a cell for each column, tagged with its model object; it is not yet in
        /// the grid (see AddRow). Check boxes start unchecked and check-in cells not checked in.
        /// </summary>
        public DataGridViewRow CreateRow(object tag)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(m_grid);
            row.Tag = tag;
            foreach (DataGridViewColumn col in m_grid.Columns)
            {
                if (col is DataGridViewCheckBoxColumn)
                    row.Cells[col.Index].Value = false;
                else if (col is CheckInColumn)
                    row.Cells[col.Index].Value = CheckInState.NotCheckedIn;
            }
            return row;
        }

        /// <summary>
        /// Adds a row made by CreateRow to the grid.
        /// </summary>
        public void AddRow(DataGridViewRow row)
        {
            m_grid.Rows.Add(row);
        }

        /// <summary>
        /// Sets the value of a row's cell in a column. The cell keeps the value as given (numbers
        /// stay numbers, objects stay objects) and the column formats it; in a drop-down column an
        /// empty string clears the cell. Unknown IDs are ignored.
        /// </summary>
        public void SetCellValue<T>(DataGridViewRow row, GridColumnID id, T value)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null || row == null)
                return;
            object v = value;
            if (col is DataGridViewComboBoxColumn && v is string && ((string)v).Length == 0 &&
                ((DataGridViewComboBoxColumn)col).DataSource != null)
            {
                v = null;
            }
            row.Cells[col.Index].Value = v;
        }

        /// <summary>
        /// The value of a row's cell in a column as T: default(T) if the cell is empty, holds
        /// another type or the column is missing; any value is given as its text when T is string.
        /// </summary>
        public T GetCellValue<T>(DataGridViewRow row, GridColumnID id)
        {
            DataGridViewColumn col = FindColumn(id);
            if (col == null || row == null)
                return default(T);
            object v = row.Cells[col.Index].Value;
            if (v is T)
                return (T)v;
            if (typeof(T) == typeof(string) && v != null && !(v is DBNull))
                return (T)(object)v.ToString();
            return default(T);
        }

        /// <summary>
        /// The cell of a grid at a row and column index, or null when either is out of range (a
        /// header, for instance).
        /// </summary>
        public static DataGridViewCell GetCell(DataGridView grid, int rowIndex, int colIndex)
        {
            if (grid == null || rowIndex < 0 || colIndex < 0 || rowIndex >= grid.Rows.Count || colIndex >= grid.Columns.Count)
                return null;
            return grid.Rows[rowIndex].Cells[colIndex];
        }

        /// <summary>
        /// The first row whose Tag is the given object, or null.
        /// </summary>
        public DataGridViewRow GetRowFor(object tag)
        {
            if (m_grid == null)
                return null;
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                if (Equals(row.Tag, tag))
                    return row;
            }
            return null;
        }

        /// <summary>
        /// With a selection column, the rows whose Select box is checked; otherwise the rows the
        /// user has selected. Either way in grid order.
        /// </summary>
        public List<DataGridViewRow> GetSelectedRows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            if (m_grid == null)
                return rows;

            DataGridViewColumn selCol = m_grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == kSelectColumnName && c is DataGridViewCheckBoxColumn);
            if (selCol != null)
            {
                m_grid.EndEdit();
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    object v = row.Cells[selCol.Index].Value;
                    if (v is bool && (bool)v)
                        rows.Add(row);
                }
            }
            else
            {
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    if (row.Selected)
                        rows.Add(row);
                }
            }
            return rows;
        }

        #endregion

        #region Column layout

        /// <summary>
        /// The column layout as text: each column in display order as "Name/1" (shown) or
        /// "Name/0" (hidden), then "sort:Name/A" or "/D" for the sort column, joined by ';'.
        /// </summary>
        public string SaveColumns()
        {
            if (m_grid == null)
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn col in m_grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                if (sb.Length > 0)
                    sb.Append(kTokenSeparator);
                sb.Append(col.Name).Append(kValueSeparator).Append(col.Visible ? '1' : '0');
            }
            if (m_sortColumn != null && m_sortColumn.DataGridView == m_grid)
            {
                sb.Append(kTokenSeparator).Append(kSortToken).Append(m_sortColumn.Name).Append(kValueSeparator)
                  .Append(m_sortOrder == SortOrder.Descending ? 'D' : 'A');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Applies a layout made by SaveColumns: order, visibility (required columns stay shown)
        /// and sort column. Columns the text doesn't name keep their place after the named ones.
        /// False, changing nothing, if the text is empty or names none of the grid's columns; the
        /// caller then sets its defaults.
        /// </summary>
        public bool LoadColumns(string layout)
        {
            if (m_grid == null || string.IsNullOrEmpty(layout))
                return false;

            List<KeyValuePair<DataGridViewColumn, bool>> cols = new List<KeyValuePair<DataGridViewColumn, bool>>();
            DataGridViewColumn sortCol = null;
            SortOrder sortOrder = SortOrder.Ascending;
            foreach (string rawToken in layout.Split(kTokenSeparator))
            {
                string token = rawToken.Trim();
                int sep = token.LastIndexOf(kValueSeparator);
                if (sep <= 0)
                    continue;
                string name = token.Substring(0, sep);
                string val = token.Substring(sep + 1);
                if (name.StartsWith(kSortToken, StringComparison.Ordinal))
                {
                    sortCol = FindColumnByName(name.Substring(kSortToken.Length));
                    sortOrder = val == "D" ? SortOrder.Descending : SortOrder.Ascending;
                    continue;
                }
                DataGridViewColumn col = FindColumnByName(name);
                if (col != null && !cols.Any(c => c.Key == col))
                    cols.Add(new KeyValuePair<DataGridViewColumn, bool>(col, val == "1"));
            }
            if (cols.Count == 0)
                return false;

            for (int i = 0; i < cols.Count; i++)
            {
                MoveColumnTo(cols[i].Key, i);
                cols[i].Key.Visible = cols[i].Value || m_requiredCols.Contains((int)(GridColumnID)cols[i].Key.Tag);
            }
            if (sortCol != null && sortCol.SortMode != DataGridViewColumnSortMode.NotSortable)
            {
                m_sortColumn = sortCol;
                m_sortOrder = sortOrder;
                ReSortGrid();
            }
            return true;
        }

        #endregion

        #region Print and save

        /// <summary>
        /// Prints the grid's visible rows and columns under the header, asking for the print
        /// options (rps gives their defaults); numMajorCols splits the rows into that many
        /// side-by-side blocks.
        /// </summary>
        public void Print(ReportHeader header, int numMajorCols, ReportPrintSettings rps = null)
        {
            if (m_grid == null)
                return;
            m_grid.EndEdit();
            PrintUtil.PrintReportGrid(header, m_grid, numMajorCols, rps);
        }

        /// <summary>
        /// Asks for a file and saves the header and the grid's visible rows and columns into it,
        /// in the format its extension names (see WriteFile); an error is shown. The two writers
        /// of final results are given by none of the callers so far (all pass null).
        /// </summary>
        public void Save(ReportHeader header, HtmlFinalResultsWriter htmlResultsWriter = null, FFFWriter fffWriter = null)
        {
            if (m_grid == null)
                return;
            m_grid.EndEdit();

            // The dialog offers the FFF format only with an FFF writer, which no caller gives yet.
            string filename = header == null ? "" : GetReportFilename(header.Title);
            if (!UIUtil.ShowSaveReportDialog(false, ref filename))
                return;

            try
            {
                WriteFile(filename, header ?? new ReportHeader("", null), m_grid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.GridManager_UnableToSave + Environment.NewLine + ex.Message,
                    header == null ? "" : header.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A file name (without extension) for a report's title: the characters a file name
        /// can't hold become '_'.
        /// </summary>
        public static string GetReportFilename(string title)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string((title ?? "").Trim().Select(c => invalid.Contains(c) || c == '\\' || c == ':' ? '_' : c).ToArray());
        }

        /// <summary>
        /// Writes the header and the grid into a file by the writer its extension picks: .csv
        /// comma-separated values, .htm or .html a web page, .xls a spreadsheet, anything else
        /// aligned plain text. Throws on a file that can't be written.
        /// </summary>
        public static void WriteFile(string filename, ReportHeader header, DataGridView grid)
        {
            string ext = (Path.GetExtension(filename) ?? "").ToLowerInvariant();
            if (ext == ".csv")
                new CsvGridWriter().Write(filename, header, grid);
            else if (ext == ".htm" || ext == ".html")
                new HtmlGridWriter().Write(filename, header, grid);
            else if (ext == ".xls")
                new XlsGridWriter().Write(filename, header, grid);
            else
                new TextFileGridWriter().Write(filename, header, grid);
        }

        #endregion

        #region Private helpers

        private DataGridViewColumn AddColumn(GridColumnID id, DataGridViewColumn col, string header, string desc)
        {
            col.Name = id.ToString();
            col.Tag = id;
            col.HeaderText = header ?? "";
            col.ToolTipText = string.IsNullOrEmpty(desc) ? col.HeaderText : desc;
            // A grid that selects whole columns can't have sortable ones.
            bool bSelectsColumns = m_grid.SelectionMode == DataGridViewSelectionMode.ColumnHeaderSelect ||
                m_grid.SelectionMode == DataGridViewSelectionMode.FullColumnSelect;
            col.SortMode = m_bSortable && !bSelectsColumns ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            m_grid.Columns.Add(col);
            m_columns[(int)id] = col;
            m_descriptions[(int)id] = desc ?? "";
            return col;
        }

        private DataGridViewColumn AddNumberColumn(GridColumnID id, Type valueType, bool bBlankIfZero, string format,
            string header, string desc)
        {
            DataGridViewColumn col = AddColumn(id, new DataGridViewTextBoxColumn(), header, desc);
            col.ValueType = valueType;
            col.CellTemplate.ValueType = col.ValueType;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (format != null)
                col.DefaultCellStyle.Format = format;
            if (bBlankIfZero)
                m_blankIfZeroCols.Add((int)id);
            return col;
        }

        private DataGridViewColumn FindColumn(GridColumnID id)
        {
            DataGridViewColumn col;
            if (m_columns.TryGetValue((int)id, out col) && col.DataGridView == m_grid)
                return col;
            return null;
        }

        private DataGridViewColumn FindColumnByName(string name)
        {
            foreach (DataGridViewColumn col in m_columns.Values)
            {
                if (col.Name == name && col.DataGridView == m_grid)
                    return col;
            }
            return null;
        }

        /// <summary>
        /// Puts a column at a display position, the columns before it staying put. .NET shifts the
        /// others when DisplayIndex is set; Mono sorts by (DisplayIndex, Index), so a column with
        /// a higher Index lands one place late and the column in the way is sent to the end.
        /// </summary>
        private void MoveColumnTo(DataGridViewColumn col, int position)
        {
            int last = m_grid.Columns.Count - 1;
            for (int attempt = 0; attempt <= last && col.DisplayIndex != position; attempt++)
            {
                col.DisplayIndex = position;
                if (col.DisplayIndex == position)
                    break;
                DataGridViewColumn inTheWay = m_grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DisplayIndex == position);
                if (inTheWay == null)
                    break;
                inTheWay.DisplayIndex = last;
            }
        }

        private static Type CommonType(List<object> items)
        {
            Type common = null;
            foreach (object item in items)
            {
                if (item == null)
                    continue;
                Type t = item.GetType();
                if (common == null)
                    common = t;
                while (!common.IsAssignableFrom(t))
                    common = common.BaseType;
            }
            return common ?? typeof(object);
        }

        private static bool IsZero(object v)
        {
            if (v is int)
                return (int)v == 0;
            if (v is uint)
                return (uint)v == 0;
            if (v is float)
                return Math.Abs((float)v) < 0.001f;
            if (v is double)
                return Math.Abs((double)v) < 0.001;
            return false;
        }

        #endregion

        #region Grid events

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            object id = m_grid.Columns[e.ColumnIndex].Tag;
            if (id is GridColumnID && m_blankIfZeroCols.Contains((int)(GridColumnID)id) && IsZero(e.Value))
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0)
                return;
            DataGridViewColumn col = m_grid.Columns[e.ColumnIndex];

            if (col.Name == kSelectColumnName && col is DataGridViewCheckBoxColumn)
            {
                ShowSelectMenu(col, e.Location);
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                if (m_bAllowColumnConfig)
                    ShowColumnMenu(col, e.Location);
                return;
            }

            if (e.Button != MouseButtons.Left || !m_bSortable || col.SortMode == DataGridViewColumnSortMode.NotSortable ||
                !(col.Tag is GridColumnID) || m_unsortableCols.Contains((int)(GridColumnID)col.Tag))
            {
                return;
            }

            if (m_sortColumn == col)
                m_sortOrder = m_sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            else
                m_sortOrder = SortOrder.Ascending;
            m_sortColumn = col;
            ReSortGrid();
        }

        private void ShowColumnMenu(DataGridViewColumn clickedCol, Point location)
        {
            ContextMenuStrip menu = NewHeaderMenu();
            foreach (DataGridViewColumn col in m_grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                if (!(col.Tag is GridColumnID) || col is DataGridViewButtonColumn || col.Name == kSelectColumnName)
                    continue;
                int id = (int)(GridColumnID)col.Tag;
                string desc;
                m_descriptions.TryGetValue(id, out desc);
                string text = string.IsNullOrEmpty(desc) ? col.HeaderText : desc;
                if (string.IsNullOrEmpty(text))
                    continue;

                ToolStripMenuItem item = new ToolStripMenuItem(text);
                item.Checked = col.Visible;
                item.Enabled = !m_requiredCols.Contains(id);
                DataGridViewColumn target = col;
                item.Click += (s, a) => target.Visible = !target.Visible;
                menu.Items.Add(item);
            }
            ShowHeaderMenu(menu, clickedCol, location);
        }

        private void ShowSelectMenu(DataGridViewColumn selCol, Point location)
        {
            if (selCol.ReadOnly || m_grid.ReadOnly)
                return;
            ContextMenuStrip menu = NewHeaderMenu();
            menu.Items.Add(Strings.GridManager_CheckAll, null, (s, a) => SetSelection(selCol, true, false));
            menu.Items.Add(Strings.GridManager_UncheckAll, null, (s, a) => SetSelection(selCol, false, false));
            menu.Items.Add(Strings.GridManager_CheckSelected, null, (s, a) => SetSelection(selCol, true, true));
            menu.Items.Add(Strings.GridManager_UncheckSelected, null, (s, a) => SetSelection(selCol, false, true));
            ShowHeaderMenu(menu, selCol, location);
        }

        private void SetSelection(DataGridViewColumn selCol, bool bChecked, bool bSelectedRowsOnly)
        {
            m_grid.EndEdit();
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                if (!row.Visible || (bSelectedRowsOnly && !row.Selected))
                    continue;
                DataGridViewCell cell = row.Cells[selCol.Index];
                if (!(cell.Value is bool) || (bool)cell.Value != bChecked)
                    cell.Value = bChecked;
            }
        }

        private ContextMenuStrip NewHeaderMenu()
        {
            if (m_headerMenu != null)
                m_headerMenu.Dispose();
            m_headerMenu = new ContextMenuStrip();
            return m_headerMenu;
        }

        private void ShowHeaderMenu(ContextMenuStrip menu, DataGridViewColumn col, Point location)
        {
            Rectangle hdr = m_grid.GetCellDisplayRectangle(col.Index, -1, false);
            menu.Show(m_grid, new Point(hdr.Left + location.X, hdr.Top + location.Y));
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= m_grid.Rows.Count)
                return;
            DataGridViewColumn col = m_grid.Columns[e.ColumnIndex];
            if (!(col is DataGridViewButtonColumn) || !(col.Tag is GridColumnID) || RowButtonClicked == null)
                return;
            // A button column made read-only or disabled doesn't act; a read-only grid's buttons do.
            GridColumnID id = (GridColumnID)col.Tag;
            if (m_lockedCols.Contains((int)id))
                return;
            DataGridViewRow clicked = m_grid.Rows[e.RowIndex];

            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            if (m_multiSelectButtonCols.Contains((int)id) && clicked.Selected)
            {
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    if (row.Selected && row.Visible)
                        rows.Add(row);
                }
            }
            if (rows.Count == 0)
                rows.Add(clicked);

            foreach (DataGridViewRow row in rows)
            {
                if (row.DataGridView == m_grid)
                    RowButtonClicked(row, id);
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check boxes and drop-downs take effect at once, so CellValueChanged follows the
            // click rather than leaving the cell.
            if (m_grid.IsCurrentCellDirty && m_grid.CurrentCell != null &&
                (m_grid.CurrentCell is DataGridViewCheckBoxCell || m_grid.CurrentCell is DataGridViewComboBoxCell))
            {
                m_grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one text box for every text column, so its suggestions are set or
            // cleared for each cell edited.
            TextBox box = e.Control as TextBox;
            DataGridViewCell cell = m_grid.CurrentCell;
            if (box == null || cell == null)
                return;
            object id = cell.OwningColumn.Tag;
            string[] suggestions;
            if (id is GridColumnID && m_suggestions.TryGetValue((int)(GridColumnID)id, out suggestions) && suggestions.Length > 0)
            {
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                source.AddRange(suggestions);
                box.AutoCompleteCustomSource = source;
                box.AutoCompleteSource = AutoCompleteSource.CustomSource;
                box.AutoCompleteMode = AutoCompleteMode.Suggest;
            }
            else
            {
                box.AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A value a cell refused with a validation error (a weapon rating the authority can't
            // read) is explained to the user.
            if (e.Exception is FormatException && e.Exception.InnerException is ValneTix.Common.FTValidationException)
                MessageBox.Show(e.Exception.Message, Strings.General_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // A value the column can't show (a club missing from the drop-down, text in a number
            // column) shows blank instead of throwing; a bad edit stays in the cell for the user.
            e.ThrowException = false;
        }

        private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!m_bShowRowNumbers || !m_grid.RowHeadersVisible)
                return;

            // Visible rows are numbered 1, 2, 3… as printed; hidden rows don't count.
            int number = 0;
            for (int i = 0; i <= e.RowIndex && i < m_grid.Rows.Count; i++)
            {
                if ((m_grid.Rows.GetRowState(i) & DataGridViewElementStates.Visible) != 0)
                    ++number;
            }

            Rectangle bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, m_grid.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, number.ToString(CultureInfo.CurrentCulture), m_grid.RowHeadersDefaultCellStyle.Font ?? m_grid.Font,
                bounds, m_grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        #endregion
    }
}
