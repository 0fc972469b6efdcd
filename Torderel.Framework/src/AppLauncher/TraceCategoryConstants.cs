namespace Torderel.Framework.AppLauncher
{
    /// <summary>
    /// Contains names of trace categories used o AppLauncher assembly.
    /// </summary>
    public static class TraceCategoryConstants
    {
        /// <summary>
        /// Name of root category.
        /// </summary>
        public const string RootCategory = "CrosscutService.AppLauncher";

        /// <summary>
        /// Name of launch step category.
        /// </summary>
        public const string LaunchStepCategory = RootCategory + ".LaunchStep";
    }
}
