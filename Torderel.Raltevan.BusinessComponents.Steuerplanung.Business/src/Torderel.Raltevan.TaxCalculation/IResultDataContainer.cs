namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// The results of one tax calculation run.
    /// </summary>
    public interface IResultDataContainer
    {
        DataContainerDictionary ResultsDictionary { get; }
    }
}
