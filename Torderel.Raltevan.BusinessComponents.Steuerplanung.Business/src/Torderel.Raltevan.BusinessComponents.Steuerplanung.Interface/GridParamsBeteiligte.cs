/*
 * Holds one person's participation values for one year as nullable doubles for display and editing
 * in a grid. Every property has a namesake int in GridParamsBeteiligteTesterwIndizes that gives
 * the store slot of the value. Adding or renaming a property here therefore needs the same change
 * there. A null property means no value was entered, which a plain 0 could not express.
 */
namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Grid values of the participations (Beteiligte) of one person and year.
    /// </summary>
    public class GridParamsBeteiligte
    {
        /// <summary>
        /// These values are double, while the tax calculation params in this document use decimal?,
        /// so passing a value between them takes an explicit conversion.
        /// </summary>
        public double? Arbeitslohn { get; set; }
        public double? Darlehenszinsen2002 { get; set; }
        public double? DarlehenszinsenAbgeltung { get; set; }
        public double? EinnahmenVermietungVerpachtung { get; set; }
        public double? GewerbesteuerGewerbebetrieb { get; set; }
        public double? GewinnGewerbebetrieb { get; set; }
        public double? GewinnLandForstwirtschaft { get; set; }
        public double? GewinnSelbstaendigeArbeit1 { get; set; }
        public double? GewinnSelbstaendigeArbeit2 { get; set; }
        public double? Gewinnausschuettung2002 { get; set; }
        public double? GewinnausschuettungAbgeltung { get; set; }
        public double? MessbetragGewerbebetrieb { get; set; }
        public double? SonstigeKapitalforderung { get; set; }
        public double? SteuerfreieTeileinkuenfteGewerbebetrieb { get; set; }
        public double? SteuerfreieTeileinkuenfteLandForstwirtschaft { get; set; }
        public double? SteuerfreieTeileinkuenfteSelbstaendigeArbeit { get; set; }
        public double? StillerGesellschafter { get; set; }
        public double? StillerGesellschafter2002 { get; set; }
        public double? UnternehmerischeBeteiligung { get; set; }
        /// <summary>
        /// The six sale-gain properties form Abs1/Abs3 pairs for three income kinds.
        /// AusserordentlicheEinkuenfteParams and
        /// ErmaessigtBesteuerteEinkuenfteEinkunftsartResultData use the same Abs1/Abs3 split.
        /// </summary>
        public double? VeraeusserungsgewinnPar16Gewerbebetrieb34Abs1 { get; set; }
        public double? VeraeusserungsgewinnPar16Gewerbebetrieb34Abs3 { get; set; }
        public double? VeraeusserungsgewinnPar16LandForstwirtschaft34Abs1 { get; set; }
        public double? VeraeusserungsgewinnPar16LandForstwirtschaft34Abs3 { get; set; }
        public double? VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs1 { get; set; }
        public double? VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs3 { get; set; }
        public double? WerbungkostenSonstigeKapitalforderung { get; set; }
        public double? WerbungskostenUnternehmerischeBeteiligung { get; set; }
    }
}
