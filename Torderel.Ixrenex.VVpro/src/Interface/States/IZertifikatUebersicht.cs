namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// Summary row for the certificate overview, holding names only and no file contents.
    /// </summary>
    public interface IZertifikatUebersicht
    {
        int Id { get; set; }

        string ZertifikatNameFree { get; set; }

        string PEMZertifikatName { get; set; }

        string PPKZertifikatName { get; set; }

    }
}
