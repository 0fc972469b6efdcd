namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Variable numbers of the store behind each value of GridParamsImmobilien.
    /// </summary>
    public class GridParamsImmobilienTesterwIndizes
    {
        public int ArbeitszimmerGewerbebetrieb { get; set; }
        public int ArbeitszimmerNichtselbstaendigeArbeit { get; set; }
    }
}
