using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface
{
    /// <summary>
    /// Income tax tariff tables by assessment year.
    /// </summary>
    public interface ITarifTabellenService
    {
        /// <summary>
        /// The tariff values of the year (basic allowance, entry and top rate); null when the service
        /// holds no table for that year.
        /// </summary>
        IndividuelleTarifwerteParams GetTarifwerte(int veranlagungszeitraum);
    }
}
