namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// SmartPart ids of the views that are built by their id (the type catalog keys of
    /// <see cref="Torderel.Ixrenex.VVpro.Globals.TypeCatalogKeys"/>).
    /// </summary>
    public static class VVproSmartPartKeys
    {
        public const string AntragReferenznummerAbfrageView = Torderel.Ixrenex.VVpro.Globals.TypeCatalogKeys.AntragReferenznummerAbfrageView;
    }
}
