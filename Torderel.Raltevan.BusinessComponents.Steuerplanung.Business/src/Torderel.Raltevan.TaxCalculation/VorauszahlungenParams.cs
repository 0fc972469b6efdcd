/*
 * Prepayment parameters: already-set amounts per tax type as nullable decimals, plus three bool
 * switches that default to false.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorauszahlungenParams : BaseParams
    {
        public decimal? EinkommensteuerVorauszahlungen { get; set; }
        public bool GuenstigerpruefungWirdBeantragt { get; set; }
        public bool ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen { get; set; }
        public decimal? KirchensteuerVorauszahlungen { get; set; }
        /// <summary>
        /// A church tax amount kept apart from KirchensteuerVorauszahlungen; the two are unrelated
        /// fields in this class.
        /// </summary>
        public decimal? KirchensteuerVorauszahlungenKeineSonderausgaben { get; set; }
        public decimal? SolidaritaetszuschlagVorauszahlungen { get; set; }
        public bool SteuereinbehaltspruefungWirdBeantragt { get; set; }
    }
}
