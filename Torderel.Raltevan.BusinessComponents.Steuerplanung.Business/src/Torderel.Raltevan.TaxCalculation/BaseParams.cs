namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Base of all params objects handed to the tax calculation.
    /// </summary>
    public abstract class BaseParams
    {
        public StandardParams StandardData { get; set; }
    }
}
