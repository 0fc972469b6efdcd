namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Input of a multi-year tax calculation: the year range and the params of every year.
    /// </summary>
    public class SteuerberechnungParams
    {
        public int BeginYear { get; set; }

        public int EndYear { get; set; }

        public ParamsDictionary ParamsDictionary { get; } = new ParamsDictionary();
    }
}
