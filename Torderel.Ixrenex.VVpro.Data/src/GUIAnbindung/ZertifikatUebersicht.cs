using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Overview row for a stored certificate, giving the file names of its PEM and PPK parts.
    /// </summary>
    public class ZertifikatUebersicht : IZertifikatUebersicht
    {
        public int Id { get; set; }
        public string ZertifikatNameFree { get; set; }
        public string PEMZertifikatName { get; set; }
        public string PPKZertifikatName { get; set; }
    }
}
