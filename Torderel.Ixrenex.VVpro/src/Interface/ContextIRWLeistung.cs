namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Data needed to read services: the data path, the start of the business year, and the advisor
    /// and client numbers.
    /// </summary>
    public struct ContextIRWLeistung
    {
        public string DataPath { get; set; }
        public string WirtschaftsjahrBegin { get; set; }
        public string BeraterNummer { get; set; }
        public string MandantNummer { get; set; }

    }
}
