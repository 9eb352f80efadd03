using ValneTix.Service;

namespace ValneTix.Presenters
{
    /// <summary>
    /// What AppInitializer asks of the application while it starts: the DPI check, first-run
    /// defaults, splash, licence, login and update prompts.
    /// </summary>
    public interface IMainApp
    {
        float SetDPI();
        void ShowStartupDefaultSelection();
        void ShowSplash();
        void HideSplash();
        void ShowLicense();
        bool ShowLoginSplash(bool bCheckInOnly, out string serverName, out string userName, out string password, TestConnectionFunc func);
        bool ShowUpdateNeeded(int numFilesToUpdate);
        void InstallUpdates(AppUpdater updater);
        string Language { get; }
    }
}
