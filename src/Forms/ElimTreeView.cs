/*
 * Describes one window onto a single elimination tree: a run of tables and a run of bouts within
 * them, plus how that window is drawn. The drawing options are mirroring, a horizontal offset,
 * table headers and whether the next view shares the page. Every value is fixed by the constructor
 * except NextOnSamePage. IsBoutInView uses the stored tree number and ranges to decide whether a
 * bout belongs to the window.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.UI.Properties;
using Microsoft.Win32;

namespace ValneTix.UI.Forms
{
    class ElimTreeView
    {
        private int m_treeNum;
        private int m_startTable;
        private int m_startBout;
        private int m_numTables;
        private int m_numBouts;
        private bool m_bFlip;
        private float m_offsetX;
        private bool m_bDrawTableHeaders;
        private bool m_bSamePage;

        /// <summary>
        /// With only the first five arguments the view is unflipped, has zero offset, draws headers
        /// and does not share the next page.
        /// </summary>
        public ElimTreeView(int treeNum, int startTable, int startBout, int numTables, int numBouts, bool bFlip = false, float offsetx = 0f, bool bDrawHeaders = true, bool bSamePage = false)
        {
            m_treeNum = treeNum;
            m_startTable = startTable;
            m_startBout = startBout;
            m_numTables = numTables;
            m_numBouts = numBouts;
            m_bFlip = bFlip;
            m_offsetX = offsetx;
            m_bDrawTableHeaders = bDrawHeaders;
            m_bSamePage = bSamePage;
            
        }

        public int TreeNum
        {
            get { return m_treeNum; }
        }

        public int StartTable
        {
            get { return m_startTable; }
        }

        public int StartBout
        {
            get { return m_startBout; }
        }

        public int NumTables
        {
            get { return m_numTables; }
        }

        public int NumBouts
        {
            get { return m_numBouts; }
        }

        public bool Flip
        {
            get { return m_bFlip; }
        }

        public float OffsetX
        {
            get { return m_offsetX; }
        }

        public bool DrawTableHeaders
        {
            get { return m_bDrawTableHeaders; }
        }

        /// <summary>
        /// This is the only value that can change after construction; every other property is
        /// read-only.
        /// </summary>
        public bool NextOnSamePage
        {
            get { return m_bSamePage; }
            set { m_bSamePage = value; }
        }

        /// <summary>
        /// Both ranges are half-open: with startTable 4 and numTables 2, tables 4 and 5 match but 6
        /// does not. A count of zero matches no bout.
        /// </summary>
        public bool IsBoutInView(ElimBoutViewModel bout)
        {
            // The tree is checked first, so a bout from another tree is rejected even if its table
            // and bout numbers fall inside the ranges.
            if (bout.TreeNum != m_treeNum)
                return false;
            if (bout.TableNum < m_startTable || bout.TableNum >= m_startTable + m_numTables)
                return false;
            if (bout.BoutNum < m_startBout || bout.BoutNum >= m_startBout + m_numBouts)
                return false;
            return true;
        }
    }
}
