using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Base holder for mapping a calculated result set; derived types add the test-value keys that
    /// select which results are mapped.
    /// </summary>
    internal class ResultDataMappingParams
    {
        internal IResultData ResultData { get; set; }

        internal int YearIndex { get; set; }
    }
}
