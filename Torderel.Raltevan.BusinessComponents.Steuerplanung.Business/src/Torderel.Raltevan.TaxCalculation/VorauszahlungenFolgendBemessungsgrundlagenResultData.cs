/*
 * Next-year counterpart of VorauszahlungenAktuellBemessungsgrundlagenResultData, with the same
 * header and a DataContainerDictionary.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorauszahlungenFolgendBemessungsgrundlagenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public DataContainerDictionary BemessungsgrundlagenResultDataDictionary { get; set; }
    }
}
