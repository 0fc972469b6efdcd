/*
 * Groups the capital income results into one pre-allowance total, a
 * KapitalertraegeAufteilungResultData and six loss-offset results. It carries the shared
 * StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Einkuenfte32dAbs3Abs4Vz2009ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        /// <summary>
        /// Each loss offset is its own VerlustverrechnungResultData, named by which losses are set
        /// against which gains.
        /// </summary>
        public VerlustverrechnungResultData SonstigeVerlusteMitGewinnenAusAktien { get; set; }
        public VerlustverrechnungResultData SonstigeVerlusteMitGewinnenOhneAktien { get; set; }
        public VerlustverrechnungResultData SonstigeVerlusteMitLaufendenKapitalertraegen { get; set; }
        public decimal? Einkuenfte32dAbs3Abs4VorPauschbetrag { get; set; }
        /// <summary>
        /// This nested part uses a different result type from the six loss offsets.
        /// </summary>
        public KapitalertraegeAufteilungResultData Kapitalertraege { get; set; }
        public VerlustverrechnungResultData VerlusteAusAktienMitGewinnenAusAktien { get; set; }
        public VerlustverrechnungResultData VerlusteAusVeraeusserungsgeschaeftenMitGewinnenAusAktien { get; set; }
        public VerlustverrechnungResultData VerlusteAusVeraeusserungsgeschaeftenMitGewinnenOhneAktien { get; set; }
    }
}
