using System.Collections.Generic;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Imports a tournament's referees from a CSV file in the registration import's wizard: the
    /// user picks the file, reads it and sees who would be added with the file's errors and
    /// warnings, then imports (ImportRefereePresenter does the work, on the caller's unit of
    /// work).
    /// </summary>
    internal class ImportRefereeWizard : ImportEventRegWizard
    {
        private readonly ImportRefereePresenter m_refPres;

        public ImportRefereeWizard(IUnitOfWork uow, Authority auth)
            : this(new ImportRefereePresenter(uow, auth))
        {
        }

        private ImportRefereeWizard(ImportRefereePresenter pres)
            : base(pres, Strings.ImportRefereeWizard_Title, Strings.ImportRefereeWizard_NumToImport)
        {
            m_refPres = pres;
        }

        /// <summary>
        /// Shows the wizard for the tournament; the referees imported (none when cancelled).
        /// </summary>
        public IEnumerable<Referee> Run(Tournament t)
        {
            m_refPres.Tournament = t;
            lblEvent.Text = t.Name;
            ShowDialog();
            return m_refPres.Imported;
        }
    }
}
