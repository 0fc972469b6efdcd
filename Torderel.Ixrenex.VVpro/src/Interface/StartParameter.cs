namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Values passed in at program start. Year and the numbers are strings.
    /// </summary>
    public struct StartParameter
    {
        public string MandantGuid { get; set; }
        public string Year { get; set; }
        public string DataPath { get; set; }
        public string MandantenNummer { get; set; }
        public string BeraterNummer { get; set; }
    }
}
