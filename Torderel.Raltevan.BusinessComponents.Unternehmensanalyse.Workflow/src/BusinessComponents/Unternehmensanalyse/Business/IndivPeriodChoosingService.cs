using System.Data;
using System.Globalization;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The periods of the case store split into their months, for a column's own choice of periods (trend or
    /// average over chosen months). The case store holds the periods of the client the analysis runs on; the client
    /// data id (ZmsdId) of a column names that client.
    /// </summary>
    [Service(typeof(IIndivPeriodChoosingService))]
    public class IndivPeriodChoosingService : IIndivPeriodChoosingService
    {
        /// <summary>
        /// Table 0 "Monate": [0] text ("MM/yyyy name", or the period's "from - to name" for whole years), [1] from,
        /// [2] to (yyyyMMdd; a month's part inside the period), [3] the period's HiLoKey, [4] year of the period's end.
        /// </summary>
        public RaltevanServiceResultValueBase<DataSet> GetYearMonthSplittet(bool nurGanzeJahre, int zmsdId)
        {
            var data = new DataSet("Zeitraeume");
            DataTable months = data.Tables.Add("Monate");
            months.Columns.Add("Text", typeof(string));
            months.Columns.Add("DateFrom", typeof(int));
            months.Columns.Add("DateTo", typeof(int));
            months.Columns.Add("HiLoKey", typeof(string));
            months.Columns.Add("Jahr", typeof(int));
            foreach (DataRow period in XbrlExportService.StoredPeriods())
            {
                int from = (int)period["DateFrom"], to = (int)period["DateTo"];
                string key = ((int)period["HiLoKey"]).ToString(CultureInfo.InvariantCulture);
                string name = period["Bezeichnung"] as string ?? string.Empty;
                if (nurGanzeJahre)
                {
                    months.Rows.Add((XbrlExportService.Text(from) + " - " + XbrlExportService.Text(to) + " " + name).TrimEnd(), from, to, key, to / 10000);
                    continue;
                }

                for (int month = from / 100; month <= to / 100; month = month % 100 == 12 ? (month / 100 + 1) * 100 + 1 : month + 1)
                {
                    int first = month * 100 + 1;
                    int last = month * 100 + System.DateTime.DaysInMonth(month / 100, month % 100);
                    months.Rows.Add(((month % 100).ToString("D2", CultureInfo.InvariantCulture) + "/" + month / 100 + " " + name).TrimEnd(),
                        first < from ? from : first, last > to ? to : last, key, to / 10000);
                }
            }
            return new RaltevanServiceResultValueBase<DataSet>(data);
        }
    }
}
