/*
 * Gathers the switches and optional amounts for one calculation; the three bool flags default to
 * false, so an instance created without setting them requests none of the applications, while each
 * nullable amount, such as each Verlustvortrag, may be absent on its own.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kapitalvermoegen2009Params : BaseParams
    {
        public bool AufstockungFreibetragAltanteileWirdBeantragt { get; set; }
        public decimal? FreibetragBestandsgeschuetzteAltanteileSelbstErmittelt { get; set; }
        public bool GuenstigerpruefungWirdBeantragt { get; set; }
        public decimal? SparerPauschbetragNichtErklaerteKapitalertraege { get; set; }
        public bool SteuereinbehaltspruefungWirdBeantragt { get; set; }
        public decimal? VerlustvortragAktienveraeusserung { get; set; }
        public decimal? VerlustvortragPrivateVeraeusserungsgeschaefte { get; set; }
        public decimal? VerlustvortragSonstigeVerluste { get; set; }
    }
}
