/*
 * Acts as the WinForms view for the seeding wizard: the constructor builds a
 * SeedingWizardPresenter with this object as its view, Run hands control to the presenter's
 * RunWizard, and the presenter can then use the view methods to show one modal page per wizard
 * state or to open the point list editor. Dispose only releases the presenter.
 */
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using System;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Wizard to create custom seed rules (choose rating list, primary list, secondary list,
    /// etc.
    /// </summary>
    class SeedingWizard : IDisposable, ISeedingWizardView
    {
        public SeedingWizard(IUnitOfWork uow, Tournament t, bool bIsTeamEvent)
        {
            // Every page form created later receives this same presenter, so pages read and write
            // one shared state object.
            m_pres = new SeedingWizardPresenter(this, uow, t, bIsTeamEvent);
        }

        public void Dispose()
        {
            m_pres.Dispose();
        }

        /// <summary>
        /// Run the wizard.
        /// </summary>
        /// <returns>A valid SeedStrategy object or null if the user does not.</returns>
        public SeedStrategy Run()
        {
            // Returns whatever strategy the presenter builds; a null result means the user did not
            // complete the wizard.
            return m_pres.RunWizard();
        }

        /// <summary>
        /// Show a page and return a WizardAction for Presenter to process.
        /// </summary>
        /// <param name="curState"></param>
        /// <param name="bAllowBack"></param>
        /// <returns></returns>
        public WizardAction ShowWizardPage(SeedingWizardState curState, bool bAllowBack)
        {
            WizardBaseForm form;

            // Each known state maps to exactly one page form; an unlisted state returns Cancel
            // without showing any dialog.
            switch (curState)
            {
                case SeedingWizardState.SelectType:
                    form = new SeedingWizard_SelectType(m_pres);
                    break;
                case SeedingWizardState.SelectTeamType:
                    form = new SeedingWizard_SelectTeamType(m_pres);
                    break;
                case SeedingWizardState.StandardRule:
                    form = new SeedingWizard_StandardRule(m_pres);
                    break;
                case SeedingWizardState.CustomRule:
                    form = new SeedingWizard_CustomRule(m_pres);
                    break;
                case SeedingWizardState.PointsAndProtect:
                    form = new SeedingWizard_PointsAndProtect(m_pres);
                    break;
                case SeedingWizardState.SecondaryPoints:
                    form = new SeedingWizard_SecondaryPoints(m_pres);
                    break;
                case SeedingWizardState.RanksOnlyLists:
                    form = new SeedingWizard_RanksOnlyLists(m_pres);
                    break;
                case SeedingWizardState.UsfaTeamPointList:
                    form = new SeedingWizard_UsfaTeamPointList(m_pres);
                    break;
                case SeedingWizardState.Summary:
                    form = new SeedingWizard_Summary(m_pres);
                    break;
                default:
                    return WizardAction.Cancel;
            }

            // Lets the presenter disable Back, for example on the first page where there is
            // nowhere to return to.
            form.EnableBackButton(bAllowBack);
            DialogResult res = form.ShowDialog();

            // Abort is read as the finish signal, so a page that ends the wizard must close with
            // Abort rather than OK.
            if (res == DialogResult.Abort)
                return WizardAction.Finish;

            if (res == DialogResult.Cancel)
                return WizardAction.Cancel;

            // Any other result, such as OK, tells the presenter to move on to its next state.
            return WizardAction.Continue;
        }

        /// <summary>
        /// Edit a new PointList using the PointList editor form.
        /// </summary>
        /// <returns></returns>
        public PointList EditNewPointList()
        {
            // Passing null as the third argument opens the editor on a new list; the using block
            // disposes the form on both return paths.
            EditPointListForm ptListForm = new EditPointListForm(m_pres.UnitOfWork, m_pres.Tournament, null);
            using (ptListForm)
            {
                // Any result other than OK, including closing the dialog, yields null so the
                // caller gets no new list.
                if (ptListForm.ShowDialog() != DialogResult.OK)
                    return null;

                return ptListForm.EditedPointList;
            }
        }

        private SeedingWizardPresenter m_pres;
    }
}
