namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// Data gathered by the certificate wizard: the PEM and PPK files as names plus contents.
    /// </summary>
    public interface IZertifikatWizardMaske
    {
        string PEMDateiname { get; set; }
        string PPKDateiname { get; set; }

        string ZertifikatNameFree { get; set; }

        byte[] PEMBlob { get; set; }

        byte[] PPKBlob { get; set; }
    }
}
