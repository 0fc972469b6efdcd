using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Wizard input for a new certificate: file names and raw bytes of the PEM and PPK parts.
    /// </summary>
    public class ZertifikatWizardMaske : IZertifikatWizardMaske
    {
        public string PEMDateiname { get; set; }

        public string PPKDateiname { get; set; }

        public string ZertifikatNameFree { get; set; }

        public byte[] PEMBlob { get; set; }

        public byte[] PPKBlob { get; set; }
    }
}
