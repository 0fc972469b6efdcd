namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Mask values of the certificate wizard. The Changed flags mark which of the two files was
    /// chosen again, so only those blobs need to be taken over.
    /// </summary>
    public struct structZertifikatWizardMaske
    {
        public int ID { get; set; }
        public string PEMDateiname { get; set; }
        public bool PEMChanged { get; set; }
        public string PPKDateiname { get; set; }
        public bool PPKChanged { get; set; }
        public string ZertifikatNameFree { get; set; }
        public byte[] PEMBlob { get; set; }
        public byte[] PPKBlob { get; set; }
    }
}
