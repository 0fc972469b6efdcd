namespace Torderel.Arbeitsplatz.IEO.InstalledEnvironmentManager.Services
{
    /// <summary>
    /// Service of the desktop host that describes the installed products. Only the members the
    /// links and the tab data use.
    /// </summary>
    public interface IInstalledEnvironmentManager
    {
        IInstalledEnvironment GetInstalledEnvironment();
    }

    public interface IInstalledEnvironment
    {
        /// <summary>
        /// True when the lawyer suite's document management (PhantasyPro) is installed.
        /// </summary>
        bool IsPhantasyPro { get; }

        bool ProCheckInstalled { get; }
    }
}
