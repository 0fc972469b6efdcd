/*
 * Result record of the Vorwegabzug step that nests three
 * VorwegabzugAnsatzVersicherungsbeitraegeResultData records, one per Hoechstbetrag stage named by
 * its property, and a VorwegabzugTarifwerteResultData. Besides the run context it carries one
 * nullable KuerzungVorwegabzugHoechstbetrag amount; each nested record stays null until it is set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorwegabzugResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public VorwegabzugAnsatzVersicherungsbeitraegeResultData AnsatzVersicherungsbeitraegeGrundhoechstbetrag { get; set; }
        public VorwegabzugAnsatzVersicherungsbeitraegeResultData AnsatzVersicherungsbeitraegeHaelfteGrundhoechstbetrag { get; set; }
        public VorwegabzugAnsatzVersicherungsbeitraegeResultData AnsatzVersicherungsbeitraegeVorwegabzugHoechstbetrag { get; set; }
        public decimal? KuerzungVorwegabzugHoechstbetrag { get; set; }
        public VorwegabzugTarifwerteResultData Tarifwerte { get; set; }
    }
}
