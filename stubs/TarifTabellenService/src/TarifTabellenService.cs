// Stand-in for the income tax tariff table service (other product, not available). It holds the
// statutory basic allowance and the entry and top rates of the income tax tariff (§ 32a EStG)
// for the years it knows.
using System.Collections.Generic;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.TarifTabellenService
{
    [Service(typeof(ITarifTabellenService), AddOnDemand = true)]
    public class TarifTabellenService : ITarifTabellenService
    {
        private const decimal Eingangssteuersatz = 14m;
        private const decimal Spitzensteuersatz = 45m;

        private static readonly Dictionary<int, decimal> Grundfreibetraege = new Dictionary<int, decimal>
        {
            { 2019, 9168m },
            { 2020, 9408m },
            { 2021, 9744m },
            { 2022, 10347m },
            { 2023, 10908m },
            { 2024, 11784m },
            { 2025, 12096m },
            { 2026, 12348m },
        };

        public IndividuelleTarifwerteParams GetTarifwerte(int veranlagungszeitraum)
        {
            if (!Grundfreibetraege.TryGetValue(veranlagungszeitraum, out var grundfreibetrag))
            {
                return null;
            }
            return new IndividuelleTarifwerteParams
            {
                StandardData = new StandardParams { Veranlagungszeitraum = veranlagungszeitraum },
                Grundfreibetrag = grundfreibetrag,
                Eingangssteuersatz = Eingangssteuersatz,
                Spitzensteuersatz = Spitzensteuersatz,
            };
        }
    }
}
