namespace Torderel.Ixrenex.VVpro.DapEntry.Globals
{
    // Keys for trace categories

    public static class TraceCategories
    {
        #region Constants

        /// <summary>
        /// Trace category names, one per layer, each prefixed with the plugin namespace.
        /// </summary>
        public const string Workflow = "Torderel.Ixrenex.VVpro.DapEntry.Workflow";
        public const string Business = "Torderel.Ixrenex.VVpro.DapEntry.Business";
        public const string Presentation = "Torderel.Ixrenex.VVpro.DapEntry.Presentation";
        public const string Data = "Torderel.Ixrenex.VVpro.DapEntry.Data";
     
        #endregion
    }
}
