namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Bank account as used within this application, with a number Id instead of the Guid in
    /// Bankverbindung.
    /// </summary>
    public struct EuvvBankverbindung
    {
        public int Id { get; set; }
        public string Kontoinhaber { get; set; }
        public string Kontowährung { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string BLZ { get; set; }
        public string Kontonummer { get; set; }
        public string Bezeichnung { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }

    }
}
