using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Shows the initial seeding of an event, with print and save. When the event is being started
    /// OK goes on with the start and Cancel stops it; otherwise the form only shows the seeding.
    /// Where a fencer's rating or point list values changed since the event took them, the seeding
    /// shown is the new one: OK keeps it, and on Cancel (or Close) the operator is asked whether
    /// to keep it (KeepNewSeeding).
    /// </summary>
    public partial class InitialSeedingForm : Form
    {
        private readonly InitialSeedingPresenter m_pres;
        private readonly bool m_bStartingEvent;
        private bool m_bKeepNewSeeding;

        public InitialSeedingForm(IUnitOfWork uow, bool bStartingEvent, FencingEvent ev)
        {
            m_bStartingEvent = bStartingEvent;
            m_pres = new InitialSeedingPresenter(uow, ev);

            InitializeComponent();
            FontFixer.FixFonts(this);

            Text = Strings.SeedOrderReport_InitialSeeding;
            lblEvent.Text = EventNameBuilder.Build(ev);
            lblMethod.Text = Strings.EventControl_SeedingMethod + " " + SeedStrategyDescription.Build(ev.SeedStrategy, ev.Authority);
            butPrint.Text = Strings.Button_Print;
            butOk.Text = Strings.Button_OK;
            butCancel.Text = bStartingEvent ? Strings.Button_Cancel : Strings.Button_Close;
            butOk.Visible = bStartingEvent;

            new SeedingFormManager(this, m_pres).Initialize(gridSeeding, butPrint, butSave);
        }

        /// <summary>
        /// After Cancel: true when the operator chose to keep the new seeding.
        /// </summary>
        public bool KeepNewSeeding
        {
            get { return m_bKeepNewSeeding; }
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            m_pres.KeepNewSeeding(true);
            m_bKeepNewSeeding = true;
            DialogResult = DialogResult.OK;
        }

        private void InitialSeedingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK || !m_pres.HasNewSeeding)
                return;

            m_bKeepNewSeeding = UIUtil.ShowYesNoPrompt(Strings.InitialSeedingForm_SaveChanges, Strings.InitialSeedingForm_SaveChangesTitle, false);
            m_pres.KeepNewSeeding(m_bKeepNewSeeding);
            // Viewing the seeding of an event not being started: the kept values are stored now.
            if (m_bKeepNewSeeding && !m_bStartingEvent)
                m_pres.UnitOfWork.Save();
        }
    }
}
