// Stand-in for the licence manager of the published program, whose licence files and key
// checks are not part of this project. It finds no licence and refuses every key, so the
// licence check in ValneTixApp.ShowLicense stays in force.
namespace ValneTix
{
    /// <summary>
    /// Licence state of this installation; this stand-in never holds a licence.
    /// </summary>
    public class ClientLicenseManager
    {
        private static readonly ClientLicenseManager s_instance = new ClientLicenseManager();

        private ClientLicenseManager()
        {
        }

        public static ClientLicenseManager Instance
        {
            get { return s_instance; }
        }

        public bool LicenseFound
        {
            get { return false; }
        }

        public bool IsValid
        {
            get { return false; }
        }

        public bool IsExpired
        {
            get { return false; }
        }

        /// <summary>
        /// Days left on the licence; -1 with none.
        /// </summary>
        public int DaysRemaining
        {
            get { return -1; }
        }

        public bool IsValidAndUnexpired
        {
            get { return LicenseFound && IsValid && !IsExpired; }
        }

        /// <summary>
        /// Installs a licence key for the name; every key is refused.
        /// </summary>
        public bool InstallLicense(string licenseeName, string licenseKey)
        {
            return false;
        }
    }
}
