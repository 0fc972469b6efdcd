namespace Torderel.Ixrenex.VVpro.DapEntry.Globals
{
    // Keys for work item instances
    public static class InstanceKeys
    {
        #region Constants

        /// <summary>
        /// Key under which the content work item instance is registered.
        /// </summary>
        public const string ContentWorkItem = "Torderel.Ixrenex.VVpro.DapEntry.ContentWorkItem";

        #endregion
    }
}
