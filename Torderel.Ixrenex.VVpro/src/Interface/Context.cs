namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Context of the current client. Jahr is held as a string, and the record key is internal,
    /// apart from the Sdd Guid.
    /// </summary>
    public struct Context
    {
        public int InternalMandantId { get; set; }
        public string SddMandantGuid { get; set; }
        public string FullMandantName { get; set; }
        public string Jahr { get; set; }
        public string DataPath { get; set; }
        public string ZentraleMandantNummer { get; set; }
        public string BeraterNummer { get; set; }
        public string MandantNummer { get; set; }
    }
}
