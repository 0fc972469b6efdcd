/*
 * Result record with the run context and two nullable amounts, AnsetzbareVersicherungsbeitraege
 * and VerbleibendeVersicherungsbeitraege; VorwegabzugResultData holds three of these.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorwegabzugAnsatzVersicherungsbeitraegeResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnsetzbareVersicherungsbeitraege { get; set; }
        public decimal? VerbleibendeVersicherungsbeitraege { get; set; }
    }
}
