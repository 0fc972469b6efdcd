/*
 * Bundles the outputs of one calculation: nullable decimal amounts plus two nested
 * Einkuenfte32dAbs3Abs4Vz2009ResultData objects, which are references and stay null until
 * assigned, so readers must check them before reading their fields.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kapitalvermoegen2009ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AuslaendischeSteuern { get; set; }
        public decimal? Einkuenfte32dAbs2 { get; set; }
        public decimal? Einkuenfte32dAbs3Abs4 { get; set; }
        /// <summary>
        /// Both detail properties share one result type and are independent slots; either may be
        /// null while the other is set.
        /// </summary>
        public Einkuenfte32dAbs3Abs4Vz2009ResultData Einkuenfte32dAbs3Abs4DetailedResult { get; set; }
        public Einkuenfte32dAbs3Abs4Vz2009ResultData Einkuenfte32dAbs3Abs4VerrechnungEhegattenDetailedResult { get; set; }
        public decimal? Kirchensteuersatz { get; set; }
        public decimal? MitEinkuenften32dAbs2VerrechneteSonstigeVerluste { get; set; }
        public decimal? PauschbetragfaehigeEinkuenfte32Abs2 { get; set; }
        public decimal? Steuer32dAbs1 { get; set; }
        /// <summary>
        /// Has the same name as a flag in Kapitalvermoegen2009Params but is non-nullable here, so
        /// it reads false when never assigned, unlike the nullable amounts around it.
        /// </summary>
        public bool SteuereinbehaltspruefungWirdBeantragt { get; set; }
        public decimal? TariflichBesteuerteEinkuenfte { get; set; }
        public decimal? VerbleibenderSonstigerVerlust { get; set; }
        public decimal? VerbleibenderVerlustAusAktienveraeusserung { get; set; }
        public decimal? VerbleibenderVerlustAusVeraeusserungsgeschaeften { get; set; }
        public decimal? VerrechneterPauschbetrag32dAbs2 { get; set; }
        public decimal? VerrechneterPauschbetrag32dAbs3Abs4 { get; set; }
    }
}
