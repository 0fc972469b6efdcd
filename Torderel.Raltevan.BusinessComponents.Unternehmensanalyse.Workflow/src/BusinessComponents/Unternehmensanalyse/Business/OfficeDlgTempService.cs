using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The office export dialog's settings and its result: the caller (0 the list of evaluations, which also chooses
    /// the charts) and the target list's headline come from the case store's settings
    /// ("Torderel.Raltevan.Anse.OfficeDlg.Aufrufer", "...Headline"; 0 and none by default). The chosen evaluations
    /// ("ReportId;chart mask;Title", the mask's bits 1, 2, 4, 8 the charts 1 to 4) are kept there
    /// ("...Auswertungen") and written as the Word document "Auswertungen.docx" into the output folder: the evaluations
    /// (<see cref="AllReportInitsService"/>) in the chosen order on the stored periods, with the names of their charts.
    /// </summary>
    [Service(typeof(IOfficeDlgTempService))]
    public class OfficeDlgTempService : IOfficeDlgTempService
    {
        public const string SettingsKey = "Torderel.Raltevan.Anse.OfficeDlg";

        public RaltevanServiceResultValueBase<IOfficeDlgTempParams> GetOfficeDlgEinstellungen()
        {
            DataTable settings = AnseCaseStore.Read().Tables["Einstellungen"];
            string Setting(string name) => settings.Rows.Find(SettingsKey + "." + name)?["Wert"] as string;
            return new RaltevanServiceResultValueBase<IOfficeDlgTempParams>(new OfficeDlgTempParams
            {
                AufrufBertExcel = int.TryParse(Setting("Aufrufer"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int aufrufer) ? aufrufer : (int)OfficeDlgAppearenceOptions.AufrufAuswertungen,
                TargetHeadline = Setting("Headline") ?? string.Empty,
                ListAuswertungen = (Setting("Auswertungen") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
            });
        }

        public void ResultsToWin(IOfficeDlgTempParams tempParams)
        {
            IList<string> entries = tempParams?.ListAuswertungen ?? new List<string>();
            AnseCaseStore.Change(store =>
            {
                DataTable settings = store.Tables["Einstellungen"];
                DataRow row = settings.Rows.Find(SettingsKey + ".Auswertungen") ?? settings.Rows.Add(SettingsKey + ".Auswertungen", string.Empty);
                row["Wert"] = string.Join("\n", entries);
                return 0;
            });

            var chapters = new List<string>();
            var lines = new List<string>();
            foreach (string entry in entries)
            {
                string[] fields = entry.Split(new[] { ';' }, 3);
                int id = int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
                int mask = fields.Length > 1 && int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
                if (id < 1 || id > AnseReportWriter.Chapters.Length)
                {
                    continue;
                }

                string chapter = AnseReportWriter.Chapters[id - 1];
                chapters.Add(chapter);
                var charts = AllReportInitsService.Charts[chapter].Where((chart, index) => (mask & (1 << index)) != 0).Select(chart => chart.Item1).ToList();
                if (charts.Count > 0)
                {
                    lines.Add(chapter + ": Grafiken " + string.Join(", ", charts));
                }
            }

            DataTable periods = AnseReportWriter.PeriodTable("Zeitraeume");
            AnseReportWriter.FillPeriods(periods);
            AnseReportWriter.Write(Path.Combine(AnseReportWriter.OutputFolder(null), "Auswertungen.docx"), null, "Auswertungen", lines, periods.Rows.Cast<DataRow>().ToList(), chapters);
        }

        private sealed class OfficeDlgTempParams : IOfficeDlgTempParams
        {
            public int AufrufBertExcel { get; set; }
            public string TargetHeadline { get; set; }
            public IList<string> ListAuswertungen { get; set; }
        }
    }
}
