/*
 * Lets the user assign strips and start times to the bouts of every table in an elimination round,
 * working on copies until OK is pressed. The constructor snapshots each table's settings and bouts
 * into m_tableSettings and fills cbTable. SelectTable loads one table's copy into the controls and
 * grid. The Apply button runs AssignByBout or AssignByPartition, depending on the visible tab;
 * these change only the copies and mark them Edited. butOk_Click writes every edited copy back to
 * its TreeTable and bouts, so Cancel leaves the round as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;
using ValneTix.UI.Properties;
using ValneTix.Common;

namespace ValneTix.UI.Forms
{
    public partial class AssignElimStripsForm : Form
    {
        /// <summary>
        /// Used only by AssignByBout, to log strip-parse failures that are not FTException.
        /// </summary>
        private static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(AssignElimStripsForm));

        /// <summary>
        /// Working copy of one table's assignment settings. By-bout and by-partition values are
        /// kept apart, so switching tabs does not lose either set.
        /// </summary>
        private class TableSettings
        {
            /// <summary>
            /// Set by either Apply path; butOk_Click writes back only tables with this flag set.
            /// </summary>
            public bool Edited { get; set; }
            public List<BoutInfo> Bouts { get; set; }

            public int NumPartsByBout { get; set; }
            public DateTime? StartTime { get; set; }
            public int BoutDelayMins { get; set; }
            public string BoutStrips { get; set; }
            public bool CycleByStrip { get; set; }

            public int NumPartsByPart { get; set; }
            public bool CascadeTo8 { get; set; }
            /// <summary>
            /// Holds one strip per pod control, by index: entry i feeds partition i+1.
            /// </summary>
            public string[] PartStrips { get; set; }
        }

        /// <summary>
        /// Editable copy of one EliminationBout's partition, strip and time; SaveToBout copies
        /// Strip and Time onto the wrapped bout.
        /// </summary>
        private class BoutInfo
        {
            private EliminationBout m_bout;
            public BoutInfo(EliminationBout bout)
            {
                m_bout = bout;
            }
            public int PartNum { get; set; }
            public string Strip { get; set; }
            public DateTime? Time { get; set; }

            /// <summary>
            /// Read live from the wrapped bout, not from the copy.
            /// </summary>
            public bool Bye { get { return m_bout.TopBye || m_bout.BottomBye; } }

            public void SaveToBout()
            {
                m_bout.StripNum = this.Strip;
                m_bout.StartTime = this.Time;
            }
        }

        /// <summary>
        /// Stays false until the constructor has set cbTable's selection. The SelectedIndexChanged
        /// event that raises is then ignored, and SelectTable runs once, explicitly, at the end of
        /// the constructor.
        /// </summary>
        bool m_bInitialized;
        /// <summary>
        /// Records which tab the latest Apply used; butOk_Click uses it to pick which partition
        /// count becomes NumParts on every edited table.
        /// </summary>
        bool m_bLastApplyByPart;
        /// <summary>
        /// One entry per table of every tree, keyed by the TreeTable object and filled once in the
        /// constructor.
        /// </summary>
        Dictionary<TreeTable, TableSettings> m_tableSettings = new Dictionary<TreeTable, TableSettings>();

        EliminationRound m_round;
        GridManager m_gridMgr;

        PodStripControl[] m_podStripCtls;

        public AssignElimStripsForm(EliminationRound er)
        {
            m_round = er;

            InitializeComponent();

            FontFixer.FixFonts(this);

            // Index i matches PodNum i+1, PartStrips[i] and partition i+1.
            m_podStripCtls = new PodStripControl[] {
                podStripControl1, podStripControl2, podStripControl3, podStripControl4, 
                podStripControl5, podStripControl6, podStripControl7, podStripControl8
            };

            m_gridMgr = new GridManager();
            m_gridMgr.InitialzeGrid(gridBouts, false, false, GridManager.GridFontSize.Small);

            // Cell values change only through Apply and UpdateGrid.
            gridBouts.ReadOnly = true;
            gridBouts.AllowUserToOrderColumns = false;

            // Each column is made unsortable, so grid rows stay in the order of the table's bout
            // list.
            var colBoutNum = m_gridMgr.AddTextColumn(GridColumnID.BoutNumber, Strings.GridColumnHeader_BoutNum, "");
            m_gridMgr.SetColumnUnsortable(GridColumnID.BoutNumber);
            var colPartNum = m_gridMgr.AddTextColumn(GridColumnID.PartitionNumber, Strings.GridColumnHeader_Part, "");
            m_gridMgr.SetColumnUnsortable(GridColumnID.PartitionNumber);
            var colStrip = m_gridMgr.AddTextColumn(GridColumnID.AssignedStrip, Strings.AssignElimStripsForm_StripNum, "");
            m_gridMgr.SetColumnUnsortable(GridColumnID.AssignedStrip);
            var colTime = m_gridMgr.AddTextColumn(GridColumnID.BoutTime, Strings.GridColumnHeader_Time, "");
            m_gridMgr.SetColumnUnsortable(GridColumnID.BoutTime);

            // Fill weights share the width by proportion: the Time column gets 15 of 47 parts.
            colBoutNum.FillWeight = 10;
            colBoutNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colPartNum.FillWeight = 10;
            colPartNum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colStrip.FillWeight = 12;
            colStrip.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colTime.FillWeight = 15;
            colTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            // init settings

            foreach (var tree in er.Trees)
            {
                foreach (var table in tree.Tables)
                {
                    // The combo lists tables tree by tree; cbTable_Format reads an item's position
                    // in this list.
                    cbTable.Items.Add(table);

                    var s = new TableSettings();
                    s.BoutDelayMins = table.BoutDelayMins;
                    s.StartTime = table.StartTime;
                    s.BoutStrips = table.BoutStrips;
                    s.NumPartsByBout = table.NumPartsByBout;
                    s.CycleByStrip = table.CycleByStrip;

                    s.NumPartsByPart = table.NumPartsByPart;
                    s.CascadeTo8 = table.CascadeTo8;

                    // The table stores partition strips as one '|'-joined string, which
                    // butOk_Click rebuilds. Splitting pads to eight entries with empty strings and
                    // drops any past eight, so "3|4" becomes "3", "4" and six empty entries.
                    s.PartStrips = new string[8];
                    var strs = table.PartStrips.Split('|');
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < strs.Length)
                        {
                            s.PartStrips[i] = strs[i];
                        }
                        else
                        {
                            s.PartStrips[i] = "";
                        }
                    }

                    // Bout copies keep the table's bout order; partition numbers are later derived
                    // from the position in this list.
                    s.Bouts = new List<BoutInfo>();
                    foreach (var b in table.Bouts)
                    {
                        var bi = new BoutInfo(b);
                        bi.PartNum = b.PartNum;
                        bi.Strip = b.StripNum;
                        bi.Time = b.StartTime;
                        s.Bouts.Add(bi);               
                    }

                    m_tableSettings.Add(table, s);
                }
            }

            // Starts on the first table, in combo order, whose bouts are not all fenced; if every
            // table is fully fenced, it starts on the first table.
            TreeTable initialTable = null;
            foreach (TreeTable table in cbTable.Items)
            {
                if (!table.AllBoutsFenced)
                {
                    initialTable = table;
                    break;
                }
            }
            if (initialTable == null)
            {
                initialTable = (TreeTable)cbTable.Items[0];
            }
            cbTable.SelectedItem = initialTable;

            m_bInitialized= true;

            if (er.ParentEvent.Authority.UseFIERules)
            {
                this.tabControl.SelectedTab = tabPageByBout;
            }
            else
            {
                this.tabControl.SelectedTab = tabPageByPart;
            }

            SelectTable(initialTable);
        }

        /// <summary>
        /// Reloads every control and the grid from the table's stored copy. Control values are
        /// written into TableSettings only by Apply, so edits made without Apply are lost on a
        /// table switch.
        /// </summary>
        private void SelectTable(TreeTable table)
        {
            if (!m_bInitialized)
            {
                return;
            }

            var ts = m_tableSettings[table];

            cbNumPartsByBout.Items.Clear();
            cbNumPartsByPart.Items.Clear();

            // Partition choices are powers of two, up to half the table size and at most 16: a
            // table of 64 offers 1-16, a table of 8 offers 1, 2 and 4, and a table of 2 offers
            // only 1. The by-partition list stops at one partition per pod control.
            int maxParts = Math.Min(table.TableSize/2, 16);
            for (int i = 1; i <= maxParts; i *= 2)
            {
                cbNumPartsByBout.Items.Add(i);
                if (i <= m_podStripCtls.Length)
                {
                    cbNumPartsByPart.Items.Add(i);
                }
            }

            // Items are boxed ints, so the stored count is matched by value.
            cbNumPartsByBout.SelectedItem = ts.NumPartsByBout;

            rbCycleStrip.Checked = ts.CycleByStrip;
            rbCycleTime.Checked = !ts.CycleByStrip;

            txtStrips.Text = ts.BoutStrips;
            txtStartTime.Text = ts.StartTime.HasValue ? ts.StartTime.Value.ToShortTimeString() : String.Empty;
            txtDelayMins.Text = (ts.BoutDelayMins > 0) ? ts.BoutDelayMins.ToString() : String.Empty;

            // Items were just cleared, so when the stored count is in the list this changes the
            // index and fires cbNumPartsByPart_SelectedIndexChanged, which shows the first N pod
            // controls.
            cbNumPartsByPart.SelectedItem = ts.NumPartsByPart;
            chkCascade.Checked = ts.CascadeTo8;

            // Bounded by both lengths so neither array is overrun.
            for (int i = 0; i < ts.PartStrips.Length && i < m_podStripCtls.Length; i++)
            {
                m_podStripCtls[i].Text = ts.PartStrips[i];
            }

            // UpdateGrid reads each row's BoutInfo back from row.Tag. The bout number is written
            // only here, from list position, because UpdateGrid does not set it.
            gridBouts.Rows.Clear();
            for (int i = 0; i < ts.Bouts.Count; i++)
            {
                var row = m_gridMgr.CreateRow(ts.Bouts[i]);
                m_gridMgr.SetCellValue(row, GridColumnID.BoutNumber, (i + 1).ToString());

                gridBouts.Rows.Add(row);
            }

            UpdateGrid();
        }

        /// <summary>
        /// Refreshes the partition, strip and time cells from each row's BoutInfo. A bye shows the
        /// bye text in both strip and time, whatever its stored values.
        /// </summary>
        private void UpdateGrid()
        {
            foreach (DataGridViewRow row in gridBouts.Rows)
            {
                var bout = (BoutInfo)row.Tag;

                m_gridMgr.SetCellValue(row, GridColumnID.PartitionNumber, String.Format(Strings.AssignElimStripsForm_PartNum, bout.PartNum));
                m_gridMgr.SetCellValue(row, GridColumnID.AssignedStrip, bout.Bye ? Strings.General_Bye : bout.Strip);
                m_gridMgr.SetCellValue(row, GridColumnID.BoutTime, bout.Bye ? Strings.General_Bye : (bout.Time.HasValue ? bout.Time.Value.ToShortTimeString() : String.Empty));
            }
        }

        /// <summary>
        /// Supplies the displayed name for each combo item. With five tables, items 3 and 4 get
        /// finals notation when smaller than 8.
        /// </summary>
        private void cbTable_Format(object sender, ListControlConvertEventArgs e)
        {
            var table = e.ListItem as TreeTable;
            if (table != null)
            {
                // a table smaller than 8 among the last two in the combo is named as Final/Semi-Final
                bool bUseFinalsNotation = false;
                if (table.TableSize < 8)
                {
                    if (cbTable.Items.IndexOf(table) >= cbTable.Items.Count - 2)
                    {
                        //its last or second-to-last table
                        bUseFinalsNotation = true;
                    }
                }

                e.Value = TreeTableNameBuilder.BuildLongName(table, bUseFinalsNotation);
            }
        }

        /// <summary>
        /// Names the by-bout partition counts; any other value keeps default formatting. The
        /// by-partition combo has no such handler and shows plain numbers.
        /// </summary>
        private void cbNumPartsByBout_Format(object sender, ListControlConvertEventArgs e)
        {
            switch ((int)e.ListItem)
            {
                case 1: e.Value = Strings.AssignElimStripsForm_Entire_tableau; break;
                case 2: e.Value = Strings.AssignElimStripsForm_Halves; break;
                case 4: e.Value = Strings.AssignElimStripsForm_Quarters; break;
                case 8: e.Value = Strings.AssignElimStripsForm_Eighths; break;
                case 16: e.Value = Strings.AssignElimStripsForm_Sixteenths; break;
            }
        }

        private void cbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectTable((TreeTable)cbTable.SelectedItem);
        }

        private void txtStrips_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the strips; Handled stops the key from reaching the text box.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                butApplyStrips_Click(null, null);
            }
        }

        private void butStripColors_Click(object sender, EventArgs e)
        {
            // Only fills the text box; nothing is assigned until Apply.
            txtStrips.Text = Strings.General_StripColors;
        }

        /// <summary>
        /// Shows one pod control per chosen partition and reloads all pod strips from the stored
        /// PartStrips, discarding pod edits not yet applied.
        /// </summary>
        private void cbNumPartsByPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            var table = cbTable.SelectedItem as TreeTable;
            if (table == null)
            {
                return;
            }

            int numPodsPer = (int)cbNumPartsByPart.SelectedItem;

            for (int i = 0; i < m_podStripCtls.Length; i++)
            {
                m_podStripCtls[i].Visible = (i < numPodsPer);
                m_podStripCtls[i].StripNum = m_tableSettings[table].PartStrips[i];
            }
        }

        /// <summary>
        /// The visible tab decides the method and is recorded for butOk_Click.
        /// </summary>
        private void butApplyStrips_Click(object sender, EventArgs e)
        {
            var table = cbTable.SelectedItem as TreeTable;
            if (table == null)
            {
                return;
            }

            if (this.tabControl.SelectedTab == tabPageByBout)
            {
                m_bLastApplyByPart = false;
                AssignByBout(table);
            }
            else
            {
                m_bLastApplyByPart = true;
                AssignByPartition(table);
            }
        }

        /// <summary>
        /// Splits the bouts into equal partitions, gives each partition its own slice of the parsed
        /// strips, then assigns strips and times by one of two cycling modes. Settings are saved
        /// only after a successful parse; a failed parse returns with nothing changed.
        /// </summary>
        private void AssignByBout(TreeTable table)
        {
            string[] parsedStrips;
            try
            {
                parsedStrips = PoolStripNumParser.ParseStripNums(txtStrips.Text.Trim()).ToArray();
            }
            catch (FTException ex)
            {
                UIUtil.ShowError(ex, "AssignElimStripsForm");
                return;
            }
            catch (Exception ex)
            {
                string msg = String.Format("Error parsing strip string '{0}'", txtStrips.Text.Trim());
                s_log.Error(msg, ex);
                return;
            }

            // Every bout is reset first, so values from an earlier apply never survive.
            var bouts = m_tableSettings[table].Bouts;
            // clear
            foreach (var bi in bouts)
            {
                bi.PartNum = 1;
                bi.Strip = String.Empty;
                bi.Time = null;
            }

            int numParts = Math.Max(1, (int)cbNumPartsByBout.SelectedItem);

            // set part nums
            int boutsPerPart = Math.Max(1, bouts.Count / numParts);
            for (int i = 0; i < bouts.Count; i++)
            {
                bouts[i].PartNum = (i / boutsPerPart) + 1;
            }

            // assign strip numbers
            int spb = Math.Max(1, parsedStrips.Length / numParts);
            var strips = new string[numParts][];
            for (int i = 0; i < numParts; i++)
            {
                strips[i] = parsedStrips.Skip(i * spb).Take(spb).ToArray();
            }

            // Empty or unparsable text leaves the time null; time-only text parses onto today's
            // date.
            DateTime? curTime = null;
            DateTime t;
            if (DateTime.TryParse(txtStartTime.Text.Trim(), out t))
            {
                curTime = t;
            }

            // Unparsable or empty delay text leaves 0.
            int boutDelay;
            Int32.TryParse(txtDelayMins.Text.Trim(), out boutDelay);

            // Strips are handed out in turn within a partition, and every bout in one pass over
            // the strips shares a time. With strips 1 and 2, start 9:00 and delay 20: 1@9:00,
            // 2@9:00, 1@9:20, 2@9:20. Byes get the current time but use no strip. With no delay,
            // bouts after the first pass get no time.
            if (rbCycleStrip.Checked)
            {
                int stripIdx = 0;
                DateTime? tBout = curTime;

                for (int i = 0; i < bouts.Count; i++)
                {
                    var bout = bouts[i];

                    int spbIdx = i / boutsPerPart;

                    // first bout in partition
                    if (i % boutsPerPart == 0)
                    {
                        tBout = curTime;
                        stripIdx = 0;
                    }

                    bout.Time = tBout;

                    if (!bout.Bye)
                    {
                        var stripSet = strips[spbIdx];
                        if (stripIdx < stripSet.Length)
                        {
                            bout.Strip = stripSet[stripIdx];

                            stripIdx++;
                            if (stripIdx == stripSet.Length)
                            {
                                //one cycle completed
                                if (tBout.HasValue)
                                {
                                    if (boutDelay > 0)
                                    {
                                        tBout = tBout.Value.AddMinutes(boutDelay);
                                    }
                                    else
                                    {
                                        tBout = null;
                                    }
                                }

                                stripIdx = 0;
                            }
                        }
                    }
                }
            }
            else // cycle by time
            {
                // Ceiling of bouts per partition over strips: 8 bouts over 3 strips gives 3.
                int boutsPerStrip = (boutsPerPart + (spb - 1)) / spb;

                // Each strip takes boutsPerStrip consecutive bouts, with times rising by the
                // delay, before the next strip restarts at the start time. With 4 bouts per part,
                // 2 strips, start 9:00 and delay 20: s1@9:00, s1@9:20, s2@9:00, s2@9:20. A bye
                // takes a slot but does not advance the time.
                DateTime? tBout = curTime;

                // The first bout always hits the partition-start branch, so -1 is replaced by 0
                // before use.
                int stripIdx = -1;
                int boutIdx = 0;

                for (int i = 0; i < bouts.Count; i++)
                {
                    var bout = bouts[i];

                    int spbIdx = i / boutsPerPart;

                    if (boutIdx == boutsPerStrip)
                    {
                        // move to next strip
                        boutIdx = 0;
                        stripIdx++;
                        if (stripIdx == spb)
                        {
                            stripIdx = 0;
                        }

                        tBout = curTime;
                    }

                    // first bout in partition
                    if (i % boutsPerPart == 0)
                    {
                        boutIdx = 0;
                        stripIdx = 0;
                        tBout = curTime;
                    }

                    if (!bout.Bye)
                    {
                        // A partition whose strip set is short, such as the empty sets left when
                        // strips are fewer than partitions, gets no strip or time here.
                        if (stripIdx < strips[spbIdx].Length)
                        {
                            bout.Strip = strips[spbIdx][stripIdx];
                            bout.Time = tBout;
                        }
                        else
                        {
                            // bye
                            bout.Strip = "";
                            bout.Time = null;
                        }
                        

                        if (tBout.HasValue)
                        {
                            
                            if (boutDelay > 0)
                            {
                                tBout = tBout.Value.AddMinutes(boutDelay);
                            }
                            else
                            {
                                tBout = null;
                            }
                        }
                    }

                    boutIdx++;
                }
            }

            // Stores what was applied: the parsed time (null if unparsable), the delay (0 if
            // unparsable) and the trimmed strip text.
            var ts = m_tableSettings[table];
            ts.BoutDelayMins = boutDelay;
            ts.NumPartsByBout = numParts;
            ts.CycleByStrip = rbCycleStrip.Checked;
            ts.StartTime = curTime;
            ts.BoutStrips = this.txtStrips.Text.Trim();
            ts.Edited = true;

            UpdateGrid();
        }

        /// <summary>
        /// Gives each partition the strip typed in its pod and clears times. With 32 bouts in 4
        /// parts, bouts 8-15 use pod 2. Byes keep the cleared strip.
        /// </summary>
        private void AssignByPartition(TreeTable table)
        {
            string[] strips = new string[m_podStripCtls.Length];
            for (int i = 0; i < m_podStripCtls.Length; i++)
            {
                strips[i] = m_podStripCtls[i].StripNum;
            }

            var bouts = m_tableSettings[table].Bouts;
            // clear
            foreach (var bi in bouts)
            {
                bi.PartNum = 1;
                bi.Strip = String.Empty;
                bi.Time = null;
            }

            int numParts = Math.Max(1, (int)cbNumPartsByPart.SelectedItem);

            // set part nums
            int boutsPerPart = Math.Max(1, bouts.Count / numParts);
            for (int i = 0; i < bouts.Count; i++)
            {
                bouts[i].PartNum = (i / boutsPerPart) + 1;
            }

            for (int i = 0; i < bouts.Count; i++)
            {
                var bout = bouts[i];

                int podIdx = i / boutsPerPart;
                if(!bout.Bye)
                {
                    bout.Strip = strips[podIdx];
                    bout.Time = null;
                }
            }

            var ts = m_tableSettings[table];
            ts.NumPartsByPart = numParts;
            ts.CascadeTo8 = this.chkCascade.Checked;
            // The same array instance is given to cascaded tables below; each Apply builds a new
            // array.
            ts.PartStrips = strips;
            ts.Edited = true;

            // Once the selected table is found in its own tree, every later table larger than 8
            // gets the same partition strips. bPastSelectedTable is never reset, so tables in trees after this
            // one are included too.
            if (this.chkCascade.Checked)
            {
                // cascade strips to subsequent tables of size > 8
                bool bPastSelectedTable = false;
                foreach (var tree in m_round.Trees)
                {
                    foreach (var t in tree.Tables)
                    {
                        // Cascaded tables get the selected table's partition count and strips;
                        // their by-bout settings are not touched. Every bout there, byes included,
                        // gets its partition's strip.
                        if(bPastSelectedTable)
                        {
                            // cascade
                            if (t.TableSize > 8)
                            {
                                TableSettings cs = m_tableSettings[t];
                                cs.CascadeTo8 = true;
                                cs.NumPartsByPart = ts.NumPartsByPart;
                                cs.PartStrips = strips;
                                cs.Edited = true;

                                var cBouts = m_tableSettings[t].Bouts;
                                // clear
                                foreach (var bi in cBouts)
                                {
                                    bi.PartNum = 1;
                                    bi.Strip = String.Empty;
                                    bi.Time = null;
                                }

                                int cBoutsPerPart = Math.Max(1, cBouts.Count / numParts);
                                for (int i = 0; i < cBouts.Count; i++)
                                {
                                    cBouts[i].PartNum = (i / cBoutsPerPart) + 1;
                                }


                                for (int i = 0; i < cBouts.Count; i++)
                                {
                                    var bout = cBouts[i];

                                    int podIdx = i / cBoutsPerPart;

                                    bout.Strip = strips[podIdx];
                                }
                            }
                        }
                        else
                        {
                            if (t == table && t.ParentTree == table.ParentTree)
                            {
                                bPastSelectedTable = true;
                            }
                        }
                    }
                }
            }

            UpdateGrid();
        }

        /// <summary>
        /// Writes every edited copy back to its table and bouts; unedited tables are left as they
        /// were. Setting DialogResult closes the modal form.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            foreach (var table in m_tableSettings.Keys)
            {
                var ts = m_tableSettings[table];
                if (ts.Edited)
                {
                    // One choice for every edited table: after a last Apply by partition, even
                    // tables edited by bout get NumPartsByPart.
                    table.NumParts = (m_bLastApplyByPart) ? ts.NumPartsByPart : ts.NumPartsByBout;

                    DateTime? time = null;
                    if (ts.StartTime.HasValue)
                    {
                        // Keeps only the hour and minute on today's date: 14:05:30 becomes
                        // 14:05:00 today.
                        time = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, ts.StartTime.Value.Hour, ts.StartTime.Value.Minute, 0);
                    }
                    table.StartTime = time;

                    table.NumPartsByBout = ts.NumPartsByBout;
                    table.BoutDelayMins = ts.BoutDelayMins;
                    table.BoutStrips = ts.BoutStrips;
                    table.CycleByStrip = ts.CycleByStrip;

                    table.NumPartsByPart = ts.NumPartsByPart;
                    table.CascadeTo8 = ts.CascadeTo8;

                    // Joined with '|', matching the split in the constructor.
                    table.PartStrips = String.Join("|", ts.PartStrips);

                    foreach (var bi in ts.Bouts)
                    {
                        bi.SaveToBout();
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns the text as a short time string, or empty when it is blank or unparsable.
        /// </summary>
        private string ParseTime(string str)
        {
            DateTime t;
            if (!String.IsNullOrEmpty(str) && DateTime.TryParse(str.Trim(), out t))
            {
                return t.ToShortTimeString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Runs when the start-time box loses focus, so invalid text is cleared and valid text is
        /// shown in short time form.
        /// </summary>
        private void FormatStartTime(object sender, EventArgs e)
        {
            var ctl = sender as TextBox;
            if (ctl == null)
            {
                return;
            }

            ctl.Text = ParseTime(ctl.Text);
        }
    }
}
