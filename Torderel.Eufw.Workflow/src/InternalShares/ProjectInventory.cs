namespace Torderel.Eufw.InternalShares
{
    static class ProjectInventory
    {
        /// <summary>
        /// Key under which the project inventory is stored in the shared context.
        /// </summary>
        public const string ProjectInventoryKey = "Torderel.Eufw.ProjectInventoryKey";
    }
}
