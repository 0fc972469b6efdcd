namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Church tax result of one spouse.
    /// </summary>
    public class KirchensteuerPersonResultData
    {
        public decimal? Erlassbetrag { get; set; }
        public decimal? Kirchensteuer32d { get; set; }
        public decimal? KirchensteuerKappungssatz { get; set; }
        public decimal? KirchensteuerKirchensteuersatz { get; set; }
    }
}
