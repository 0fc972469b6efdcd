namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Defines well-known state keys.
    /// </summary>
    public static class StateKeys
    {
        /// <summary>
        /// Key to identify the framework start arguments
        /// </summary>
        public const string StartArguments = "StartArguments";
    }
}
