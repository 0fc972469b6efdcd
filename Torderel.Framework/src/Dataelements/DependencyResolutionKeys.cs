namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Key names for dependency resolution, compared as plain strings.
    /// </summary>
    public static class DependencyResolutionKeys
    {
        /// <summary>
        /// Consumers look this value up by exact text, so renaming it breaks resolution.
        /// </summary>
        public const string ProjectInventoryProviderCreationParameters = "projectInventoryProviderCreationParameters";
    }
}
