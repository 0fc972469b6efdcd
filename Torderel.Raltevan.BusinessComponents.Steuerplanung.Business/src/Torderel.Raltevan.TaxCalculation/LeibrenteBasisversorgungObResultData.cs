/*
 * Assembles the full result for one pension: Bemessungsgrundlagen blocks, a LaufendeZahlung block
 * and two LeibrenteBasisversorgungEinmalzahlungResultData instances, one for Einmalzahlung and one
 * for EinmalzahlungErmaessigtBesteuert, plus SteuerpflichtigeRenteneinnahmen. Each nested block is
 * null until assigned.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class LeibrenteBasisversorgungObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public BesteuerungsanteilBemessungsgrundlagenResultData BesteuerungsanteilBemessungsgrundlagen { get; set; }
        public LeibrenteBasisversorgungEinmalzahlungResultData Einmalzahlung { get; set; }
        public LeibrenteBasisversorgungEinmalzahlungResultData EinmalzahlungErmaessigtBesteuert { get; set; }
        public ErtragsanteilBemessungsgrundlagenResultData ErtragsanteilBemessungsgrundlagen { get; set; }
        public LaufendeZahlungResultData LaufendeZahlung { get; set; }
        public decimal? SteuerpflichtigeRenteneinnahmen { get; set; }
    }
}
