namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Static class for ProxyProjectInventory.
    /// </summary>
    internal static class ProjectInventory
    {
        /// <summary>
        /// Proxy key <code>ProjectInventoryKey</code>. 
        /// </summary>
        public const string ProjectInventoryKey
            = "Torderel.Eufw.ProjectInventoryKey";
    }
}
