namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Grid values of the real estate of one person and year.
    /// </summary>
    public class GridParamsImmobilien
    {
        public double? ArbeitszimmerGewerbebetrieb { get; set; }
        public double? ArbeitszimmerNichtselbstaendigeArbeit { get; set; }
    }
}
