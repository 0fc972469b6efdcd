namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Extra input of the tax-audit report of one participant.
    /// </summary>
    public class ReportParamsBeteiligterBetriebspruefung
    {
        public string Name { get; set; }

        public string LegacyUserTempPath { get; set; }

        public int Zmsdnrfuerbpauswertung { get; set; }
    }
}
