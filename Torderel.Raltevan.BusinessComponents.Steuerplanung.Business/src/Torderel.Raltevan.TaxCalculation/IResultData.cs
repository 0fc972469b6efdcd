namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// A result object of the tax calculation, keyed by its standard data, with the assessment
    /// form and calculation mode it was computed under.
    /// </summary>
    public interface IResultData
    {
        StandardParams StandardData { get; }

        Veranlagungsform Veranlagungsform { get; }

        Berechnungsmodus Modus { get; }
    }
}
