using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Presenters;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// a little flow panel that shows you the bouts that are currently ready to fence. The layout adjusts itself to new bouts or bouts that finish and
    /// are removed from the list as needed
    /// </summary>
    internal class ActiveBoutList : FlowLayoutPanel
    {
        public delegate void ActiveBoutClickFunc(ElimBoutViewModel bout);

        public event ActiveBoutClickFunc BoutClicked;

        private class ActiveBoutSorter : IComparer<ActiveBoutControl>
        {
            public int Compare(ActiveBoutControl x, ActiveBoutControl y)
            {
                // Ascending by QuickID, which is also the display and tab order.
                return x.QuickID - y.QuickID;
            }
        }

        private EliminationRoundPresenter m_pres;

        public void SetPresenter(EliminationRoundPresenter pres)
        {
            m_pres = pres;
        }

        /// <summary>
        /// SetPresenter must have been called first. Controls are matched to bouts by QuickID, so
        /// two ready bouts with the same QuickID would make SingleOrDefault throw.
        /// </summary>
        public void UpdateBoutList()
        {
            List<ElimBoutViewModel> freshBouts = new List<ElimBoutViewModel>();
            foreach (ElimTreeViewModel etvm in m_pres.TreeViewModels)
            {
                freshBouts.AddRange(etvm.GetActiveBouts());
            }

            // Removal waits until after the loop, because changing Controls while enumerating it
            // breaks the enumerator.
            List<ActiveBoutControl> doomedControls = new List<ActiveBoutControl>();

            //our job is to sync the control list with the given elim bouts ready to fence
            foreach (ActiveBoutControl ctl in this.Controls)
            {
                if (freshBouts.SingleOrDefault(b => b.QuickID == ctl.QuickID) == null)
                {
                    //this bout is no longer ready to fence. remove the control
                    doomedControls.Add(ctl);
                }
                else
                {
                    //update the viewmodel for the control 
                    ElimBoutViewModel replacement = freshBouts.SingleOrDefault(b => b.QuickID == ctl.QuickID);
                    if (replacement != null)
                    {
                        ctl.SetViewModel(replacement);
                        // Bouts that matched a control are taken out, so only new bouts remain for
                        // the add loop.
                        freshBouts.Remove(replacement);
                    }
                }
            }

            //first remove any bouts that are no longer active
            foreach (ActiveBoutControl doomed in doomedControls)
            {
                this.Controls.Remove(doomed);
                // Removing a control from Controls does not dispose it.
                doomed.Dispose();
            }

            //add any new ones
            foreach (ElimBoutViewModel bout in freshBouts)
            {
                ActiveBoutControl newCtl = new ActiveBoutControl(this, bout);
                this.Controls.Add(newCtl);
            }

            List<ActiveBoutControl> sorted = new List<ActiveBoutControl>();
            foreach (ActiveBoutControl ctl in this.Controls)
            {
                sorted.Add(ctl);
            }

            //sort by ID number
            sorted.Sort(new ActiveBoutSorter());

            //update the referee dropdowns
            foreach (ActiveBoutControl ctl in this.Controls)
            {
                // Runs for new and existing rows alike, so each dropdown matches the round's
                // current referees.
                ctl.PopulateRefereeList(m_pres.RefereeViewModels);
            }

            for (int i = 0; i < sorted.Count; ++i )
            {
                // Child index sets the flow order. TabIndex follows it.
                this.Controls.SetChildIndex(sorted[i], i);
                sorted[i].TabIndex = i;
                // Redraws each row with the view model SetViewModel just swapped in.
                sorted[i].RefreshBout();
            }
        }

        public void RefreshBouts()
        {
            foreach (ActiveBoutControl ctl in this.Controls)
            {
                ctl.RefreshBout();
            }
        }

        public void OnBoutClicked(ElimBoutViewModel bout)
        {
            if (BoutClicked != null)
            {
                BoutClicked(bout);
            }
        }
        
        public void OnBoutDoubleClicked(ElimBoutViewModel bout)
        {
            m_pres.EditBoutCommand(bout.ID);
        }

        public void OnBoutPropertiesEdited(ElimBoutViewModel bout)
        {
            m_pres.BoutPropertyChangedCommand(bout);
        }

        public RefereeViewModel OnNewReferee(IRefereeNameBuilder nb)
        {
            return m_pres.OnNewReferee(nb);
        }

        public void OnSetupTeamMatch(ElimBoutViewModel bout)
        {
            m_pres.OnSetupTeamMatch(bout);
        }
    }
}
