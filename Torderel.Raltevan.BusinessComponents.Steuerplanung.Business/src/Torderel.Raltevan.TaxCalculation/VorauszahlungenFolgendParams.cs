/*
 * Four bool switches for next-year prepayments. Each defaults to false when it is not set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorauszahlungenFolgendParams : BaseParams
    {
        public bool GuenstigerpruefungWirdBeantragt { get; set; }
        public bool SelbstermittelteLohnsteuerVerwenden { get; set; }
        public bool SteuereinbehaltspruefungWirdBeantragt { get; set; }
        public bool VerlustvortragAusVorjahrBeruecksichtigen { get; set; }
    }
}
