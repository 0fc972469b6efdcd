using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The company report (Urep) wizard's data and the report it writes. The data set:
    /// table 0 the existing reports (of the file store): [0] name (file name without extension), [1] Col_Selected, [2] date, [3] where it lies, [4] file name, [5] Col_3 the file store's id;
    /// table 1 the periods of the case store (<see cref="AnseReportWriter.PeriodTable"/>);
    /// table 2 one row (Int16 flags 1 yes / 0 no): [0] record, [1] cover page, [2] table of contents, [3] key figures,
    /// [4] threshold of a notable change in hundredths of a percent (int), [5] periods ascending (1) or descending,
    /// [6] comment section, [7] documents folder, [8] logo file, [9] company name, [10] analysis id, [11] client number,
    /// [12] file name the report is saved under, [13] choice (1 new report, 2 layout for an existing one),
    /// [14] created on, [15] first and [16] last period (Int16 index into table 1, -1 none), [17] company city,
    /// [18] data state (Int16: 0 usable, 1 no periods), [19] template file, [20] scheme (Int16: 1 full, 2 short),
    /// [21] action the wizard was started for (int);
    /// table 3 the templates (Word files of the office's template folder, file store path 12): [0] name, [1] Col_Selected, [2] path.
    /// Finish writes the report as Word document into the output folder's "UReport" and keeps it in the file store. The settings of a finished
    /// report are kept in the case store and offered the next time.
    /// </summary>
    [Service(typeof(IWizardUrepService))]
    public class WizardUrepService : IWizardUrepService
    {
        private const string SettingsKey = "Urep.Einstellungen";
        private readonly IAnseFileService fileService;
        private readonly IDocsDeleteDlgService docsService;
        private DataRow fall;

        [InjectionConstructor]
        public WizardUrepService([ServiceDependency] IAnseFileService fileService, [ServiceDependency] IDocsDeleteDlgService docsService)
        {
            this.fileService = fileService;
            this.docsService = docsService;
        }

        public void InitValues()
        {
            this.fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
        }

        public DataSet GetValuesForWizardPages(IList<IAnseFileData> anseFileData)
        {
            var data = new DataSet("UrepWizard");
            DataTable reports = data.Tables.Add("Berichte");
            reports.Columns.Add("Name", typeof(string));
            reports.Columns.Add("Col_Selected", typeof(int));
            reports.Columns.Add("Datum", typeof(string));
            reports.Columns.Add("Ablage", typeof(string));
            reports.Columns.Add("Dateiname", typeof(string));
            reports.Columns.Add("Col_3", typeof(int));
            data.Tables.Add(AnseReportWriter.PeriodTable("Zeitraeume"));
            DataTable settings = data.Tables.Add("Einstellungen");
            var types = new Dictionary<int, Type> { { 4, typeof(int) }, { 21, typeof(int) } };
            foreach (int column in new[] { 1, 2, 3, 5, 6, 13, 15, 16, 18, 20 })
            {
                types[column] = typeof(short);
            }
            string[] names = { "Datensatz", "Deckblatt", "Inhaltsverzeichnis", "Kennzahlen", "Schwelle", "Aufsteigend", "Kommentar", "DocsVerzeichnis", "LogoFile",
                "CompanyName", "AnseId", "Mandant", "FileName", "Auswahl", "ErstelltAm", "ZeitraumVon", "ZeitraumBis", "CompanyCity", "Datenstand", "Vorlagedatei", "Schema", "Aktion" };
            for (int column = 0; column < names.Length; column++)
            {
                settings.Columns.Add(names[column], types.TryGetValue(column, out Type type) ? type : typeof(string));
            }
            DataTable templates = data.Tables.Add("Vorlagen");
            templates.Columns.Add("Name", typeof(string));
            templates.Columns.Add("Col_Selected", typeof(int));
            templates.Columns.Add("Pfad", typeof(string));

            string folder = AnseReportWriter.OutputFolder("UReport");
            DataTable stored = this.docsService?.GetDocuments(4);
            foreach (IAnseFileData file in anseFileData ?? new List<IAnseFileData>())
            {
                AddReport(reports, stored, file?.Dateiname, Path.Combine(folder, file?.Dateiname ?? string.Empty));
            }
            string office = this.fileService?.GetRaltevanPath(12);
            if (!string.IsNullOrEmpty(office) && Directory.Exists(office))
            {
                foreach (string file in Directory.GetFiles(office).Where(file => file.EndsWith(".docx", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".dotx", StringComparison.OrdinalIgnoreCase)))
                {
                    templates.Rows.Add(Path.GetFileName(file), 0, file);
                }
            }

            string klient = this.fall?["KlientName"] as string ?? string.Empty;
            string fallnummer = this.fall == null ? string.Empty : Convert.ToString(this.fall["Fallnummer"], CultureInfo.InvariantCulture);
            string mandant = this.fall == null ? string.Empty : Convert.ToString(this.fall["Mandant"], CultureInfo.InvariantCulture);
            settings.Rows.Add(fallnummer, (short)1, (short)1, (short)1, 1000, (short)1, (short)0, folder, string.Empty,
                klient, fallnummer, mandant, "Unternehmensreport", (short)1, DateTime.Today.ToString("dd.MM.yyyy"), (short)-1, (short)-1,
                string.Empty, (short)0, string.Empty, (short)1, 0);
            Restore(settings.Rows[0]);
            UpdatePeriods(data);
            return data;
        }

        /// <summary>Reads the periods anew (after the accounting data were fetched); the newest becomes the chosen one when none is.</summary>
        public void UpdatePeriods(DataSet dataSet)
        {
            if (dataSet == null || dataSet.Tables.Count < 3)
            {
                return;
            }

            DataTable periods = dataSet.Tables[1];
            AnseReportWriter.FillPeriods(periods);
            if (dataSet.Tables[2].Rows.Count == 0)
            {
                return;
            }

            DataRow settings = dataSet.Tables[2].Rows[0];
            short last = (short)(periods.Rows.Count - 1);
            settings[18] = (short)(last < 0 ? 1 : 0);
            foreach (int column in new[] { 15, 16 })
            {
                if ((short)settings[column] < 0 || (short)settings[column] > last)
                {
                    settings[column] = last;
                }
            }
        }

        public string GetProtocolPeriods(DataSet dataSet)
        {
            return AnseReportWriter.PeriodsText(ChosenPeriods(dataSet));
        }

        /// <summary>The wizard was cancelled: the settings kept from the last finished report stay as they were.</summary>
        public void SetCancelValueForWizardPages()
        {
        }

        /// <summary>
        /// A new report (choice 1) is written under its file name with the chosen sections; for an existing report
        /// (choice 2) the chosen report's file name is handed back. False when the choice is incomplete.
        /// </summary>
        public bool SetValuesFromWizardPages(DataSet dataSet, out string entityName)
        {
            entityName = string.Empty;
            if (dataSet == null || dataSet.Tables.Count < 4 || dataSet.Tables[2].Rows.Count == 0)
            {
                return false;
            }

            DataRow settings = dataSet.Tables[2].Rows[0];
            if ((short)settings[13] == 2)
            {
                var chosen = dataSet.Tables[0].Rows.Cast<DataRow>().Where(row => (int)row[1] == 1).ToList();
                if (chosen.Count != 1)
                {
                    return false;
                }

                entityName = (string)chosen[0][4];
                return true;
            }

            string name = settings[12] as string;
            IList<DataRow> periods = ChosenPeriods(dataSet);
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || periods.Count == 0)
            {
                return false;
            }

            DataRow template = dataSet.Tables[3].Rows.Cast<DataRow>().FirstOrDefault(row => (int)row[1] == 1);
            settings[19] = template == null ? string.Empty : (string)template[0];
            var chapters = new List<string> { AnseReportWriter.ChapterErtragslage };
            if ((short)settings[3] == 1)
            {
                chapters.Add(AnseReportWriter.ChapterKennzahlen);
            }
            if ((short)settings[20] != 2)
            {
                chapters.Add(AnseReportWriter.ChapterZeitraeume);
            }
            var lines = new List<string>();
            if ((short)settings[1] == 1)
            {
                lines.Add(settings[9] as string);
                lines.Add(settings[17] as string);
                lines.Add("Erstellt am " + settings[14]);
            }
            if ((short)settings[2] == 1)
            {
                lines.Add("Inhalt: " + string.Join(", ", AnseReportWriter.Chapters.Where(chapters.Contains)));
            }
            lines.AddRange(Notable(periods, (int)settings[4]));
            if ((short)settings[6] == 1)
            {
                lines.Add("Kommentar:");
            }

            string file = Path.Combine(AnseReportWriter.OutputFolder("UReport"), name + ".docx");
            AnseReportWriter.Write(file, template?[2] as string, "Unternehmensreport " + settings[9], lines, periods, chapters);
            // kept in the file store, where the wizard finds it as existing report the next time
            if (this.fileService != null && !this.fileService.WriteSingleFileToDb(Assistent.UREP_ANSE, AnseReportWriter.FileInfos(OfficeFileKennung.UREPVORLAGE, file),
                OfficeFileKennung.UREPVORLAGE, string.Empty, 0, true))
            {
                return false;
            }

            AnseCaseStore.Change(store =>
            {
                DataTable einstellungen = store.Tables["Einstellungen"];
                DataRow row = einstellungen.Rows.Find(SettingsKey) ?? einstellungen.Rows.Add(SettingsKey, string.Empty);
                row["Wert"] = string.Join(";", new[] { 1, 2, 3, 4, 5, 6, 20 }.Select(column => Convert.ToString(settings[column], CultureInfo.InvariantCulture)));
                return 0;
            });
            entityName = name;
            return true;
        }

        /// <summary>"position: +x,xx %" of each position whose value changed by more than the threshold from the first to the last period.</summary>
        private static IEnumerable<string> Notable(IList<DataRow> periods, int thresholdHundredths)
        {
            if (periods.Count < 2)
            {
                yield break;
            }

            decimal[] first = XbrlExportService.Sum((int)periods[0]["DateFrom"], (int)periods[0]["DateTo"]);
            decimal[] last = XbrlExportService.Sum((int)periods[periods.Count - 1]["DateFrom"], (int)periods[periods.Count - 1]["DateTo"]);
            for (int p = 0; p < first.Length; p++)
            {
                if (first[p] == 0m)
                {
                    continue;
                }

                decimal change = Math.Round((last[p] - first[p]) * 100m / Math.Abs(first[p]), 2);
                if (Math.Abs(change) * 100m > thresholdHundredths)
                {
                    yield return XbrlExportService.Positions[p].Text + ": " + change.ToString("+0.00;-0.00", CultureInfo.GetCultureInfo("de-DE")) + " %";
                }
            }
        }

        /// <summary>The chosen periods in the order of the settings' [5] (ascending or descending).</summary>
        private static IList<DataRow> ChosenPeriods(DataSet dataSet)
        {
            if (dataSet == null || dataSet.Tables.Count < 3 || dataSet.Tables[2].Rows.Count == 0)
            {
                return new List<DataRow>();
            }

            DataRow settings = dataSet.Tables[2].Rows[0];
            IList<DataRow> periods = AnseReportWriter.Range(dataSet.Tables[1], (short)settings[15], (short)settings[16]);
            return (short)settings[5] == 1 ? periods : periods.Reverse().ToList();
        }

        /// <summary>The flags and threshold of the last finished report (case store), when there are.</summary>
        private static void Restore(DataRow settings)
        {
            string kept = AnseCaseStore.Read().Tables["Einstellungen"].Rows.Find(SettingsKey)?["Wert"] as string;
            string[] values = (kept ?? string.Empty).Split(';');
            int[] columns = { 1, 2, 3, 4, 5, 6, 20 };
            if (values.Length != columns.Length)
            {
                return;
            }

            for (int i = 0; i < columns.Length; i++)
            {
                if (int.TryParse(values[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                {
                    settings[columns[i]] = columns[i] == 4 ? (object)value : (short)value;
                }
            }
        }

        private static void AddReport(DataTable table, DataTable stores, string fileName, string path)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // the stored document's id, by which the document management deletes it (its tab 4 user reports)
            DataRow stored = stores?.Rows.Cast<DataRow>().FirstOrDefault(document => string.Equals(document["Col_1"] as string, fileName, StringComparison.OrdinalIgnoreCase));
            table.Rows.Add(Path.GetFileNameWithoutExtension(fileName), 0, File.Exists(path) ? File.GetLastWriteTime(path).ToString("dd.MM.yyyy") : string.Empty, path, fileName,
                stored == null ? 0 : (int)stored["Col_3"]);
        }
    }
}
