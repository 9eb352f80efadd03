/*
 * Groups several ElimTreeView windows under one name, keeping them in the order they were added. A
 * bout counts as part of the set when any one of its views contains it. Views can be added
 * ready-made or built from a tree and range values. The indexer reads them back by position and
 * returns null past the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;
using ValneTix;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Forms;
using ValneTix.UI.Properties;
using Microsoft.Win32;

namespace ValneTix.UI.Forms
{
    class ElimTreeViewSet
    {
        private String m_name;
        /// <summary>
        /// Views are checked and indexed in the order they were added.
        /// </summary>
        private List<ElimTreeView> m_views;

        public ElimTreeViewSet(String name)
        {
            m_name = name;
            m_views = new List<ElimTreeView>();
        }

        public void AddView(ElimTreeView v)
        {
            m_views.Add(v);
        }

        /// <summary>
        /// Only tree.TreeNum is copied into the new view; the tree object itself is not kept.
        /// </summary>
        public void AddView(EliminationTree tree, int startTable, int startBout, int numTables, int numBouts, bool bFlip = false, float offsetx = 0f, bool bDrawHeaders = true, bool bSamePage = false)
        {
            m_views.Add(new ElimTreeView(tree.TreeNum, startTable, startBout, numTables, numBouts, bFlip, offsetx, bDrawHeaders, bSamePage));
        }

        /// <summary>
        /// Stops at the first view that contains the bout. A set with no views returns false.
        /// </summary>
        public bool IsBoutInViewSet(ElimBoutViewModel bout)
        {
            foreach (ElimTreeView v in m_views)
            {
                if (v.IsBoutInView(bout))
                    return true;
            }
            return false;
        }

        public int NumViews
        {
            get { return m_views.Count; }
        }


        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// An index at or beyond Count yields null rather than an exception. A negative index
        /// passes the check and reaches the List indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public ElimTreeView this[int index]
        {
            get
            {
                if (index < m_views.Count)
                    return m_views[index];
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the name given to the constructor, so text display shows the set's name.
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }
    }
}
