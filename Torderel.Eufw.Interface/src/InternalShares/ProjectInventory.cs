namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Inentifier of WorkItems and SmartParts
    /// stored in EUFW's ProjectInventory
    /// </summary>
    static class ProjectInventory
    {
        /// <summary>
        /// Key under which the currency component's work items and screen parts are kept in the
        /// project inventory.
        /// </summary>
        public const string ProjectInventoryKey = "Torderel.Eufw.ProjectInventoryKey";
    }
}
