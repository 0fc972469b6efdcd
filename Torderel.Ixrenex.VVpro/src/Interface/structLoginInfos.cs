namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Login values for a transfer. Passwort is held here as a plain string.
    /// </summary>
    public struct structLoginInfos
    {
        public int IdZertifikat { get; set; }
        public int IdZustellvertreter { get; set; }
        public int IdVATRefundApplicationPackage { get; set; }
        public decimal Uebertragungsvolumen { get; set; }
        public string Passwort { get; set; }
    }
}
