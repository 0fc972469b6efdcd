using System.Collections.Generic;

namespace Torderel.Raltevan.SystemComponents.Cockpit.Interface
{
    /// <summary>
    /// The values the KPI cockpit shows (its reference system values, "RefSysValues"): per fiscal year of the case
    /// the period's base values and KPIs, and the debtor data read back from the DRD service.
    /// </summary>
    public class CockpitDataSources
    {
        public CockpitDataSources()
        {
            DictOfWJData = new SortedDictionary<int, CockpitWJData>();
            DictDebitorData = new Dictionary<string, decimal>();
        }

        /// <summary>The fiscal years' data, keyed by the year's start date (yyyyMMdd).</summary>
        public IDictionary<int, CockpitWJData> DictOfWJData { get; private set; }

        /// <summary>The debtor (DRD return) data: the open balance by debtor ("number name").</summary>
        public IDictionary<string, decimal> DictDebitorData { get; private set; }
    }

    /// <summary>One fiscal year (period) of the cockpit: its dates, base values, KPIs (by name, in order) and industry values.</summary>
    public class CockpitWJData
    {
        public CockpitWJData()
        {
            Kennzahlen = new List<KeyValuePair<string, decimal?>>();
            Branchenwerte = new Dictionary<string, decimal>();
        }

        public int DateFrom { get; set; }

        public int DateTo { get; set; }

        /// <summary>The last date whose postings are counted (the end of the actual data).</summary>
        public int IstEnd { get; set; }

        public string Bezeichnung { get; set; }

        /// <summary>1 = actual values, 2 = plan.</summary>
        public int Status { get; set; }

        public decimal Umsatz { get; set; }

        public decimal Material { get; set; }

        public decimal Personal { get; set; }

        public decimal SonstigeAufwendungen { get; set; }

        public decimal SonstigeErtraege { get; set; }

        /// <summary>The KPIs in display order; null where a KPI has no value (e.g. a quota without turnover).</summary>
        public IList<KeyValuePair<string, decimal?>> Kennzahlen { get; private set; }

        /// <summary>The industry values of the year (by KPI name), read by the industry values service.</summary>
        public IDictionary<string, decimal> Branchenwerte { get; private set; }
    }
}
