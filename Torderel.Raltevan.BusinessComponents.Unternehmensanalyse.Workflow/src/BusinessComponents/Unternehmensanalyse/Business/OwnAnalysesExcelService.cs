/*
 * Builds a data set for picking periods. It holds a Zeitraeume table filled from the case store's
 * periods, with display texts and numeric keys, and a Parameter table holding the raw earlier
 * choice. GetAllExcelPeriodsAtStartup creates the columns, lets UpdateBrowsingDataTable fill and
 * sort the rows, and then marks Auswahl from the choice. UpdateBrowsingDataTable can be called
 * again on the same table to add periods that reached the store later.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The periods of the case store offered for the own analyses in Excel, newest first. The start parameter is an
    /// earlier choice ("from|to|version@..."); its periods come chosen.
    /// </summary>
    [Service(typeof(IOwnAnalysesExcelService))]
    public class OwnAnalysesExcelService : IOwnAnalysesExcelService
    {
        public RaltevanServiceResultValueBase<DataSet> GetAllExcelPeriodsAtStartup(string chosenPeriods)
        {
            var data = new DataSet("OwnAnalysesExcel");
            DataTable periods = data.Tables.Add("Zeitraeume");
            // Column order matters: the five string columns come first and the four int ones
            // after, matching the positional values in UpdateBrowsingDataTable's Rows.Add.
            foreach (string column in new[] { "Von", "Bis", "Status", "Version", "Bezeichnung" })
            {
                periods.Columns.Add(column, typeof(string));
            }
            foreach (string column in new[] { "Auswahl", "DateFrom", "DateTo", "VersionNr" })
            {
                periods.Columns.Add(column, typeof(int));
            }
            data.Tables.Add("Parameter").Columns.Add("Wert", typeof(string));
            data.Tables["Parameter"].Rows.Add(chosenPeriods ?? string.Empty);

            UpdateBrowsingDataTable(periods);
            // Each '@'-separated token is compared whole with a row's "DateFrom|DateTo|VersionNr",
            // so "20230101|20231231|1@20220101|20221231|2" marks two rows; empty tokens are
            // dropped, and null means nothing is chosen.
            string[] chosen = (chosenPeriods ?? string.Empty).Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (DataRow row in periods.Rows)
            {
                row["Auswahl"] = chosen.Contains(row["DateFrom"] + "|" + row["DateTo"] + "|" + row["VersionNr"]) ? 1 : 0;
            }
            return new RaltevanServiceResultValueBase<DataSet>(data);
        }

        /// <summary>Adds the periods of the store not in the table yet (chosen ones stay chosen) and sorts it newest first.</summary>
        public void UpdateBrowsingDataTable(DataTable periods)
        {
            if (periods == null)
            {
                return;
            }

            var service = new AllPeriodReadService();
            // Store rows are visited newest start first; a period already in the table (same
            // start, end and version) is skipped, so existing rows and their Auswahl survive
            // repeated calls.
            foreach (DataRow stored in AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderByDescending(row => (int)row["DateFrom"]))
            {
                int dateFrom = (int)stored["DateFrom"];
                int dateTo = (int)stored["DateTo"];
                int key = (int)stored["HiLoKey"];
                // Version is the key modulo 100, and the status is its low 16 bits divided by 100:
                // key 105 gives version 5 and status 1.
                int version = key % 100;
                if (periods.Rows.Cast<DataRow>().Any(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["VersionNr"] == version))
                {
                    continue;
                }
                periods.Rows.Add(service.GetDateAsString(dateFrom.ToString(CultureInfo.InvariantCulture)), service.GetDateAsString(dateTo.ToString(CultureInfo.InvariantCulture)),
                    service.GetAnseStatusTextFromStatus(((key & 0xFFFF) / 100).ToString(CultureInfo.InvariantCulture)), version.ToString(CultureInfo.InvariantCulture),
                    stored["Bezeichnung"], 0, dateFrom, dateTo, version);
            }

            // newest first, the order the dialog's choice is checked in
            DataRow[] sorted = periods.Rows.Cast<DataRow>().OrderByDescending(row => (int)row["DateFrom"]).Select(row => { DataRow copy = periods.NewRow(); copy.ItemArray = row.ItemArray; return copy; }).ToArray();
            // The rows were copied into fresh rows before clearing, so every value, Auswahl
            // included, is carried over; the sort is stable, so rows with an equal start keep
            // their previous order.
            periods.Rows.Clear();
            foreach (DataRow row in sorted)
            {
                periods.Rows.Add(row);
            }
        }
    }
}
