namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Service key values for AppLauncherRemoteService contribution and requestor.
    /// </summary>
    public static class AppLauncherWorkItemKeys
    {
        /// <summary>
        /// Key for AppLauncherWorkItem Type.
        /// </summary>
        public const string AppLauncherWorkItemTypeKey = "Torderel.Framework.AppLauncher.Utilities.AppLauncherWorkItem";

        /// <summary>
        /// Key for AppLauncherWorkItem instance (singleton).
        /// (For each framework host on process level just one AppLauncherWorkItem instance is allowed and applicable. Otherwise
        /// there is no reliable functionality in AppLauncher context (interprocess communication, handling RunningObjects).)
        /// </summary>
        public const string AppLauncherWorkItemInstanceKey = "Torderel.Framework.AppLauncher.Utilities.AppLauncherWorkItem";
    }
}
