/*
 * Holds the computed Einkommen and related amounts next to the shared StandardData,
 * Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class EinkommenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Einkommen { get; set; }
        public decimal? FoerderungenWohneigentum { get; set; }
        public decimal? RiesterSonderausgaben { get; set; }
        /// <summary>
        /// Verlustabzug and Verlustruecktrag are separate nullable results, each of which can be
        /// set or absent independently.
        /// </summary>
        public decimal? Verlustabzug { get; set; }
        public decimal? Verlustruecktrag { get; set; }
    }
}
