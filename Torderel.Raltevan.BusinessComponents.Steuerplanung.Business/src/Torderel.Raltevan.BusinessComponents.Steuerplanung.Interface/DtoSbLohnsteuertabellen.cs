namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Request for a wage-tax table: wage range from ArbeitslohnTabwert1 to ArbeitslohnTabwert2 in
    /// steps of ArbeitslohnSchrittweite.
    /// </summary>
    public class DtoSbLohnsteuertabellen
    {
        public double? ArbeitslohnTabwert1 { get; set; }

        public double? ArbeitslohnTabwert2 { get; set; }

        public double? ArbeitslohnSchrittweite { get; set; }
    }
}
