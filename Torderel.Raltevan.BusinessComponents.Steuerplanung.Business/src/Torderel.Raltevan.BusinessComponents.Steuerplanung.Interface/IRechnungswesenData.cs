using System;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Data taken from the accounting for the tax calculation of one period.
    /// </summary>
    public interface IRechnungswesenData
    {
        DateTime PeriodBeginn { get; set; }

        DateTime PeriodEnd { get; set; }
    }

    /// <summary>
    /// Accounting data for the trade tax (GewSt).
    /// </summary>
    public interface IRechnungswesenDataGewst : IRechnungswesenData
    {
    }

    /// <summary>
    /// Accounting data for the corporation tax (KSt).
    /// </summary>
    public interface IRechnungswesenDataKst : IRechnungswesenData
    {
    }
}
