namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Data shown when representatives conflict. IdZertifikat is nullable, because a representative
    /// can exist without a certificate.
    /// </summary>
    public struct structZustellvertreterKonflikt
    {
        public int IdZustellvertreter { get; set; }
        public string ZustellvertreterName { get; set; }
        public string ZustellvertreterStrasse { get; set; }
        public string ZustellvertreterOrt { get; set; }
        public int? IdZertifikat { get; set; }
        public string ZertifikatNameFree { get; set; }
        public string PEMDatei { get; set; }
        public string PPKDatei { get; set; }
        public string BZStNr { get; set; }
        public string BZStAccountID { get; set; }
    }
}
