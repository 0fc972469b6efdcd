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
    /// The standard reports of the analysis: each chapter of the report writer (<see cref="AnseReportWriter.Chapters"/>)
    /// is a standard report with its number (1, 2, ...), offered for every evaluation kind. The chosen ones are written
    /// on all periods of the case store as one Word document "Standardberichte_&lt;kind&gt;.docx" into the output folder,
    /// or, with Excel chosen, as sheets of the client's workbook "Anse.xlsx" there.
    /// </summary>
    [Service(typeof(IStdReportService))]
    public class StdReportService : IStdReportService
    {
        /// <summary>The client's Excel workbook in the output folder (the document management unpacks and stores it).</summary>
        public const string ExcelWorkbook = "Anse.xlsx";

        /// <summary>Table 0: [0] name, [1] Col_Selected (1 chosen, all at first), [2] number; table 1: [0] add a manual document (false).</summary>
        public RaltevanServiceResultValueBase<DataSet> GetAllReports(int auswertungsart, int excel)
        {
            var data = new DataSet("StdReports");
            DataTable reports = data.Tables.Add("Berichte");
            reports.Columns.Add("Name", typeof(string));
            reports.Columns.Add("Col_Selected", typeof(int));
            reports.Columns.Add("Nummer", typeof(int));
            for (int i = 0; i < AnseReportWriter.Chapters.Length; i++)
            {
                reports.Rows.Add(AnseReportWriter.Chapters[i], 1, i + 1);
            }
            data.Tables.Add("Optionen").Columns.Add("ManuellesDokument", typeof(bool));
            data.Tables["Optionen"].Rows.Add(false);
            return new RaltevanServiceResultValueBase<DataSet>(data);
        }

        /// <summary>
        /// Writes the chosen reports of "manual;excel;kind*number|name@number|name@...": their chapters on all periods,
        /// with a section of its own text when a manual document is added (Word); with Excel (1) a sheet a report.
        /// Nothing is written without a chosen report.
        /// </summary>
        public void ResultsToWin(string results)
        {
            string[] parts = (results ?? string.Empty).Split('*');
            string[] head = parts[0].Split(';');
            if (parts.Length < 2 || head.Length < 3)
            {
                return;
            }

            var numbers = parts[1].Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => int.TryParse(entry.Split('|')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : 0);
            var chapters = numbers.Where(number => number >= 1 && number <= AnseReportWriter.Chapters.Length).Select(number => AnseReportWriter.Chapters[number - 1]).ToList();
            if (chapters.Count == 0)
            {
                return;
            }

            DataTable periods = AnseReportWriter.PeriodTable("Zeitraeume");
            AnseReportWriter.FillPeriods(periods);
            var lines = new List<string> { AnseReportWriter.PeriodsText(periods.Rows.Cast<DataRow>()) };
            if (head[0] == "1")
            {
                lines.Add("Eigener Text:");
            }

            if (head[1] == "1")
            {
                // into the client's workbook, which the document management put into the output folder
                AnseExcelWriter.Write(Path.Combine(AnseReportWriter.OutputFolder(null), ExcelWorkbook), periods.Rows.Cast<DataRow>().ToList(), chapters);
                return;
            }

            AnseReportWriter.Write(Path.Combine(AnseReportWriter.OutputFolder(null), "Standardberichte_" + head[2] + ".docx"), null, "Standardberichte", lines,
                periods.Rows.Cast<DataRow>().ToList(), chapters);
        }
    }
}
