/*
 * Holds four optional decimal outputs next to StandardData, Veranlagungsform and Modus, which
 * every result type in these files repeats; a null output stays distinguishable from a computed
 * zero.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kapitalvermoegen2009NichtErklaertResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? KirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
        public decimal? NichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
        public decimal? SolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
        public decimal? Steuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
    }
}
