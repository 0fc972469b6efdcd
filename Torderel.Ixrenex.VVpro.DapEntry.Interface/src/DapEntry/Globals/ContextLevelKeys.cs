namespace Torderel.Ixrenex.VVpro.DapEntry.Globals
{
    // Keys for Context Master Service
    public static class ContextLevelKeys
    {
        #region Constants

        /// <summary>
        /// Context level name passed to the context master service.
        /// </summary>
        public const string Application = "Application";
        
        #endregion
    }
}
