/*
 * Returns SteuerfreieTeileinkuenfte and Ueberschuss as nullable amounts plus a nested
 * VerlustverrechnungResultData, shared in type with LeistungenResultData and null until assigned.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class PrivateVeraeusserungsgeschaefteResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? SteuerfreieTeileinkuenfte { get; set; }
        public decimal? Ueberschuss { get; set; }
        public VerlustverrechnungResultData Verlustverrechnung { get; set; }
    }
}
