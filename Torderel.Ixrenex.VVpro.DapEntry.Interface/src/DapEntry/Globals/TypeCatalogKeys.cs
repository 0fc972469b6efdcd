namespace Torderel.Ixrenex.VVpro.DapEntry.Globals
{
    // Keys for the type catalog

    public static class TypeCatalogKeys
    {
        #region Constants

        /// <summary>
        /// Type catalog key for the start page view.
        /// </summary>
        public const string StartPageView = "Torderel.Ixrenex.VVpro.DapEntry.Presentation.StartPageView";

        #endregion
    }
}
