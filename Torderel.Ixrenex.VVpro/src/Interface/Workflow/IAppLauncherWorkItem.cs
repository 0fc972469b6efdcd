namespace Torderel.Ixrenex.VVpro.Interface.Workflow
{
    /// <summary>
    /// Takes over the start parameters handed over by the launcher, and reports back to it.
    /// </summary>
    public interface IAppLauncherWorkItem
    {
        void TryAndSetStartParametersFromAppLauncher(string appName, string componentId, string appVersion);
        void UpdateAppLauncher();
    }
}
