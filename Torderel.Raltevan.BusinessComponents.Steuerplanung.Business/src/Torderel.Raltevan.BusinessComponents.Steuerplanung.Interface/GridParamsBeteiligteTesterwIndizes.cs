/*
 * Gives, for each value of GridParamsBeteiligte, the number of the store variable that holds it,
 * matched by identical property name. Code that reads or writes a grid value finds its slot here,
 * so both classes must keep the same property list. The indices are plain ints rather than
 * nullable, so a mapping left unset reads as 0, the int default, and cannot be told apart from a
 * real slot 0.
 */
namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Variable numbers of the store behind each value of GridParamsBeteiligte.
    /// </summary>
    public class GridParamsBeteiligteTesterwIndizes
    {
        /// <summary>
        /// Each property holds only a slot number. The value itself is in GridParamsBeteiligte
        /// under the same name.
        /// </summary>
        public int Arbeitslohn { get; set; }
        public int Darlehenszinsen2002 { get; set; }
        public int DarlehenszinsenAbgeltung { get; set; }
        public int EinnahmenVermietungVerpachtung { get; set; }
        public int GewerbesteuerGewerbebetrieb { get; set; }
        public int GewinnGewerbebetrieb { get; set; }
        public int GewinnLandForstwirtschaft { get; set; }
        public int GewinnSelbstaendigeArbeit1 { get; set; }
        public int GewinnSelbstaendigeArbeit2 { get; set; }
        public int Gewinnausschuettung2002 { get; set; }
        public int GewinnausschuettungAbgeltung { get; set; }
        public int MessbetragGewerbebetrieb { get; set; }
        public int SonstigeKapitalforderung { get; set; }
        public int SteuerfreieTeileinkuenfteGewerbebetrieb { get; set; }
        public int SteuerfreieTeileinkuenfteLandForstwirtschaft { get; set; }
        public int SteuerfreieTeileinkuenfteSelbstaendigeArbeit { get; set; }
        public int StillerGesellschafter { get; set; }
        public int StillerGesellschafter2002 { get; set; }
        public int UnternehmerischeBeteiligung { get; set; }
        public int VeraeusserungsgewinnPar16Gewerbebetrieb34Abs1 { get; set; }
        public int VeraeusserungsgewinnPar16Gewerbebetrieb34Abs3 { get; set; }
        public int VeraeusserungsgewinnPar16LandForstwirtschaft34Abs1 { get; set; }
        public int VeraeusserungsgewinnPar16LandForstwirtschaft34Abs3 { get; set; }
        public int VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs1 { get; set; }
        public int VeraeusserungsgewinnPar16SelbstaendigeArbeit34Abs3 { get; set; }
        public int WerbungkostenSonstigeKapitalforderung { get; set; }
        public int WerbungskostenUnternehmerischeBeteiligung { get; set; }
    }
}
