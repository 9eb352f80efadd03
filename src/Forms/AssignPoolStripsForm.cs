/*
 * Lists the pools, sorted by pool number, in a two-column grid, lets the user type strips or
 * number them consecutively, and on OK writes back only the strips that differ. Row i of the grid
 * matches m_pools[i], and the designer keeps that true by forbidding added or deleted rows.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Gives the round's pools their strips, typed or numbered in pool order from a first strip;
    /// in setup it works on the pools being laid out. OK means the strips changed.
    /// </summary>
    public partial class AssignPoolStripsForm : Form
    {
        private readonly IPool[] m_pools;

        public AssignPoolStripsForm(PoolRound pr)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            Text = Strings.AssignPoolStripsForm_Pool_Strip_Assignments;
            m_pools = (pr.IsSetupMode ? pr.LayoutData.TempPools : pr.Pools.Cast<IPool>().ToArray()).OrderBy(p => p.PoolNum).ToArray();
            lblPoolCount.Text = Strings.AssignPoolStripsForm_PoolCount + " " + m_pools.Length;
            gridStrips.Columns.Add("colPool", Strings.AssignPoolStripsForm_PoolNum);
            gridStrips.Columns.Add("colStrip", Strings.PoolGrid_StripNum);
            gridStrips.Columns[0].ReadOnly = true;
            gridStrips.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (IPool p in m_pools)
                gridStrips.Rows.Add(p.PoolNum.ToString(CultureInfo.CurrentCulture), p.StripNum ?? "");
            butNumber.Click += butNumber_Click;
            butOk.Click += butOk_Click;
        }

        private void butNumber_Click(object sender, EventArgs e)
        {
            int strip = (int)udFirstStrip.Value;
            foreach (DataGridViewRow row in gridStrips.Rows)
                row.Cells[1].Value = (strip++).ToString(CultureInfo.CurrentCulture);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so its text is read below.
            gridStrips.EndEdit();
            bool bChanged = false;
            for (int i = 0; i < m_pools.Length; i++)
            {
                // A null cell and a null StripNum both count as empty, so clearing a strip that
                // was never set is no change. A changed strip is stored trimmed, and as an empty
                // string rather than null.
                string strip = (Convert.ToString(gridStrips.Rows[i].Cells[1].Value, CultureInfo.CurrentCulture) ?? "").Trim();
                if (strip != (m_pools[i].StripNum ?? ""))
                {
                    m_pools[i].StripNum = strip;
                    bChanged = true;
                }
            }
            if (!bChanged)
                DialogResult = DialogResult.Cancel;
        }
    }
}
