/*
 * Holds the enumerations of the tax calculation: assessment form, kind of income, health insurance
 * kind and capital income mode.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Values count up from 0, so they differ from the stored codes that ConvertVeranlagungsform
    /// maps (stored 2 gives Zusammenveranlagung, value 1).
    /// </summary>
    public enum Veranlagungsform
    {
        Einzelveranlagung,
        Zusammenveranlagung,
        GetrennteVeranlagung,
        SplittingverfahrenGewaehlt,
        Ehegattenveranlagung,
        Splittingveranlagung,
        /// <summary>
        /// These aliases share values, so Gemeinsam equals Zusammenveranlagung.
        /// </summary>
        Einzeln = Einzelveranlagung,
        Zusammen = Zusammenveranlagung,
        Gemeinsam = Zusammenveranlagung,
    }

    public enum Einkunftsart
    {
        Unknown = 0,
        LandUndForstwirtschaft = 1,
        Gewerbebetrieb = 2,
    }

    public enum Krankenversicherungsart
    {
        PrivateVersicherungOhneZuschuss = 1,
        PrivateVersicherungMitZuschuss = 2,
    }

    public enum BerechnungszweckAbgeltungsteuer
    {
        NachTarif,
        Abgeltungsteuer,
        MitAbkommensVorschriften,
    }
}
