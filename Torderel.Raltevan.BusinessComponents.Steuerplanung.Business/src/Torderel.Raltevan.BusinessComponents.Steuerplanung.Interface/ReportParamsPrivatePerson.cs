using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Input of a report run: year range, output settings, temp folder, grid values and results.
    /// </summary>
    public class ReportParamsPrivatePerson
    {
        public int BeginYear { get; set; }

        public int EndYear { get; set; }

        public string TempPath { get; set; }

        public IAusgeben AusgebenSettings { get; set; }

        public GridParams GridParams { get; set; }

        public IResultDataContainer ResultDataContainer { get; set; }
    }
}
