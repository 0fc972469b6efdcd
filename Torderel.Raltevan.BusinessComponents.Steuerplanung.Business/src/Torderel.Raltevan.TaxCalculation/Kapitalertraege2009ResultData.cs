/*
 * Holds amounts after an allowance next to the shared StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kapitalertraege2009ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AltanteileBestandsgeschuetztNachFreibetrag { get; set; }
        /// <summary>
        /// The remaining and the used part of the allowance are reported as two separate nullable
        /// amounts.
        /// </summary>
        public decimal? FreibetragBestandsgeschuetzteAltanteileVerbleibend { get; set; }
        public decimal? FreibetragBestandsgeschuetzteAltanteileVerbraucht { get; set; }
    }
}
