namespace Torderel.Ixrenex.VVpro.DapEntry.Globals
{
    /// <summary>
    /// View identifiers used when registering and looking up views.
    /// </summary>
    public static class View
    {
        public const string StartPage = "Torderel.Ixrenex.VVpro.DapEntry.View.StartPage";
        public const string StandardToolbar = "Torderel.Ixrenex.VVpro.DapEntry.View.StandardToolbar";

    }
}
