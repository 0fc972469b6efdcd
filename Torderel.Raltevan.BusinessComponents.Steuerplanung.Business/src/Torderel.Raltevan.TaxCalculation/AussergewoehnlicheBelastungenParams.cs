/*
 * Holds inputs for the AussergewoehnlicheBelastungen step on top of BaseParams: nullable amounts
 * plus one bool flag.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AussergewoehnlicheBelastungenParams : BaseParams
    {
        public decimal? AnteilAnBelastungen { get; set; }
        /// <summary>
        /// This flag is a plain bool, so it reads false unless set.
        /// </summary>
        public bool AntragNachPar2Abs5bNr2IstGestellt { get; set; }
        public decimal? BehindertenPauschbetragSelbstErmittelt { get; set; }
        public decimal? PflegePauschbetragSelbstErmittelt { get; set; }
        public decimal? SonstigeAufwendungenOhneZumutbareBelastung { get; set; }
        public decimal? Unterhaltsleistungen { get; set; }
    }
}
