namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>How the church tax of a year was computed.</summary>
    public enum YearBasedTestResultBerechnungsKontext
    {
        Konfessionsverschieden,
        Hoechstbetrag,
        ErlassUndHoechstbetrag,
    }

    /// <summary>Kind of income a retention relief (Thesaurierungsbegünstigung) object belongs to.</summary>
    public enum TheasaurierungsbeguenstigungEinkunftsartObB
    {
        Gewerbebetrieb = 2,
    }

    /// <summary>Federal states, numbered alphabetically as stored.</summary>
    public enum Bundesland
    {
        Bayern = 2,
    }
}
