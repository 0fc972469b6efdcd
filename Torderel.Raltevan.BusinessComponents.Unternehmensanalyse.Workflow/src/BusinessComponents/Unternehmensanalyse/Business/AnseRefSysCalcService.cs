using System.Collections.Generic;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.SystemComponents.Cockpit.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The reference system's values of a period of the case: the cockpit's KPIs (<see cref="CockPitDatenService"/>) of the
    /// period's postings in the client's accounting, the change of turnover against the same dates a year before.
    /// </summary>
    [Service(typeof(IAnseRefSysCalcService))]
    public class AnseRefSysCalcService : IAnseRefSysCalcService
    {
        public IList<KeyValuePair<string, decimal?>> CalcKennzahlen(int dateFrom, int dateTo)
        {
            var sources = new CockpitDataSources();
            sources.DictOfWJData[dateFrom - 10000] = new CockpitWJData { DateFrom = dateFrom - 10000, DateTo = dateTo - 10000 };
            sources.DictOfWJData[dateFrom] = new CockpitWJData { DateFrom = dateFrom, DateTo = dateTo };
            CockPitDatenService.Calculate(sources, int.MaxValue);
            return sources.DictOfWJData[dateFrom].Kennzahlen;
        }
    }
}
