using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Imports a point list's ranks in one weapon from a CSV file in the registration import's
    /// wizard, where the user may choose to replace the list's ranks (ImportPointRanksPresenter
    /// does the work, into the caller's unit of work; the caller saves when Run returns true).
    /// </summary>
    internal class ImportPointRanksWizard : ImportEventRegWizard
    {
        public ImportPointRanksWizard(IUnitOfWork uow, Authority auth, PointList pl, Weapon weapon, GenderMix gender)
            : this(new ImportPointRanksPresenter(uow, auth, pl, weapon, gender))
        {
            lblEvent.Text = string.Format(Strings.ViewPointRanksForm_PointRanks, pl.Name,
                EventNameBuilder.BuildGenderName(gender) + " " + EventNameBuilder.BuildWeaponName(weapon));
        }

        private ImportPointRanksWizard(ImportPointRanksPresenter pres)
            : base(pres, Strings.ImportPointRanksWizard_Title, Strings.ImportPointRanksWizard_NumToImport)
        {
            chkReplace.Visible = true;
            chkReplace.CheckedChanged += (s, e) => pres.ReplaceExisting = chkReplace.Checked;
        }
    }
}
