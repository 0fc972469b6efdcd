using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The reports wizard's data and the report it writes. The data set:
    /// tables 0, 3, 4, 5 the documents to choose (0 the existing reports, 3 the program's templates, 4 the office's
    /// templates, 5 the client's templates): [0] name, [1] Col_Selected (1 chosen), [2] date, [3] time, [4] type,
    /// [5] file name, [6] where it lies (Ablage), [7] Col_3 the file store's id (0 for a file outside it);
    /// table 1 the periods of the case store (<see cref="AnseReportWriter.PeriodTable"/>);
    /// table 2 one row: [0] main choice (1 new report, 2 existing report), [1] data state (0 usable, 1 no periods),
    /// [2] first and [3] last period (index into table 1, -1 none), [4] report name, [5] client, [6] title,
    /// [7] the template used, [8] sub choice of a new report (1 without template, 2 program's, 3 office's,
    /// 4 client's template), [9] update an existing report (1) after the data were fetched;
    /// table 6 the chapters of a new report: [0] name, [1] Col_Selected.
    /// Finish writes the report as Word document into the output folder's "Berichte" and keeps it in the file store
    /// (<see cref="IAnseFileService"/>), from which the existing reports are offered.
    /// </summary>
    [Service(typeof(IWizardBerichteService))]
    public class WizardBerichteService : IWizardBerichteService
    {
        /// <summary>Setting: the folder of the program's report templates (default: "Vorlagen\Berichte" beside the program).</summary>
        public const string TemplateFolderSetting = "Torderel.Raltevan.Unternehmensanalyse.BerichtsvorlagenPath";

        private readonly IAnseFileService fileService;
        private readonly IDocsDeleteDlgService docsService;
        private string klient = string.Empty;

        [InjectionConstructor]
        public WizardBerichteService([ServiceDependency] IAnseFileService fileService, [ServiceDependency] IDocsDeleteDlgService docsService)
        {
            this.fileService = fileService;
            this.docsService = docsService;
        }

        public void InitValues()
        {
            DataRow fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
            this.klient = fall?["KlientName"] as string ?? string.Empty;
        }

        public DataSet GetValuesForWizardPages(IList<IAnseFileData> listVorlagen, IList<IAnseFileData> listBerichtsvorlagen)
        {
            var data = new DataSet("BerichteWizard");
            DataTable reports = DocumentTable("Berichte");
            data.Tables.Add(reports);
            data.Tables.Add(AnseReportWriter.PeriodTable("Zeitraeume"));
            DataTable auswahl = data.Tables.Add("Auswahl");
            foreach (string column in new[] { "AuswahlMain", "Datenstand", "ZeitraumVon", "ZeitraumBis" })
            {
                auswahl.Columns.Add(column, typeof(int));
            }
            foreach (string column in new[] { "Berichtsname", "Klient", "Titel", "Vorlage" })
            {
                auswahl.Columns.Add(column, typeof(string));
            }
            auswahl.Columns.Add("AuswahlSub", typeof(int));
            auswahl.Columns.Add("Aktualisieren", typeof(int));
            DataTable program = DocumentTable("VorlagenProgramm");
            data.Tables.Add(program);
            DataTable office = DocumentTable("VorlagenKanzlei");
            data.Tables.Add(office);
            DataTable client = DocumentTable("VorlagenMandant");
            data.Tables.Add(client);
            DataTable chapters = data.Tables.Add("Kapitel");
            chapters.Columns.Add("Name", typeof(string));
            chapters.Columns.Add("Col_Selected", typeof(int));

            string berichte = AnseReportWriter.OutputFolder("Berichte");
            foreach (IAnseFileData file in listVorlagen ?? new List<IAnseFileData>())
            {
                AddDocument(reports, file?.Dateiname, Path.Combine(berichte, file?.Dateiname ?? string.Empty));
            }
            AddTemplates(program, TemplateFolder());
            AddTemplates(office, KanzleiFolder());
            string clientTemplates = Path.Combine(berichte, "Vorlagen");
            foreach (IAnseFileData file in listBerichtsvorlagen ?? new List<IAnseFileData>())
            {
                AddDocument(client, file?.Dateiname, Path.Combine(clientTemplates, file?.Dateiname ?? string.Empty));
            }
            foreach (string chapter in AnseReportWriter.Chapters)
            {
                chapters.Rows.Add(chapter, 1);
            }
            // the stored documents' ids, by which the document management deletes them (its tabs 1 reports, 2 report templates)
            StoreIds(reports, 1);
            StoreIds(client, 2);

            auswahl.Rows.Add(1, 0, -1, -1, "Bericht", this.klient, "Bericht zur Unternehmensanalyse", string.Empty, 1, 0);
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

            DataRow auswahl = dataSet.Tables[2].Rows[0];
            int last = periods.Rows.Count - 1;
            auswahl[1] = last < 0 ? 1 : 0;
            for (int column = 2; column <= 3; column++)
            {
                if ((int)auswahl[column] < 0 || (int)auswahl[column] > last)
                {
                    auswahl[column] = last;
                }
            }
        }

        public string GetProtocolPeriods(DataSet dataSet)
        {
            if (dataSet == null || dataSet.Tables.Count < 3 || dataSet.Tables[2].Rows.Count == 0)
            {
                return string.Empty;
            }

            DataRow auswahl = dataSet.Tables[2].Rows[0];
            return AnseReportWriter.PeriodsText(AnseReportWriter.Range(dataSet.Tables[1], (int)auswahl[2], (int)auswahl[3]));
        }

        /// <summary>
        /// Writes the report of the wizard's choice: a new one (from the chosen template, if any) or, with the update
        /// chosen, the written part of the existing one anew on the chosen periods and chapters. The file name is the chosen template's or report's
        /// (empty for a new report without template). False when the choice is incomplete.
        /// </summary>
        public bool SetValuesFromWizardPages(DataSet dataSet, out string filename)
        {
            filename = string.Empty;
            if (dataSet == null || dataSet.Tables.Count < 7 || dataSet.Tables[2].Rows.Count == 0)
            {
                return false;
            }

            DataRow auswahl = dataSet.Tables[2].Rows[0];
            IList<DataRow> periods = AnseReportWriter.Range(dataSet.Tables[1], (int)auswahl[2], (int)auswahl[3]);
            var chapters = dataSet.Tables[6].Rows.Cast<DataRow>().Where(row => (int)row[1] == 1).Select(row => (string)row[0]).ToList();
            string name = auswahl[4] as string;
            string template = null;
            int main = (int)auswahl[0], sub = (int)auswahl[8];
            bool update = false;
            if (main == 2)
            {
                DataRow report = Chosen(dataSet.Tables[0]);
                if (report == null)
                {
                    return false;
                }

                filename = (string)report[5];
                if ((int)auswahl[9] != 1)
                {
                    return true;
                }

                // the report as stored, into the wizard's working folder, where its written part is made anew
                this.fileService?.ReadFromDb(Assistent.BerichteWizard, filename, OfficeFileKennung.AnseVorlagenberichte, 0);
                name = Path.GetFileNameWithoutExtension(filename);
                update = true;
            }
            else if (sub >= 2 && sub <= 4)
            {
                DataRow chosen = Chosen(dataSet.Tables[sub + 1]);
                if (chosen == null)
                {
                    return false;
                }

                filename = (string)chosen[5];
                if (sub == 4)
                {
                    // the client's templates lie in the file store; the wizard's working folder gets a copy
                    this.fileService?.ReadFromDb(Assistent.BerichtsvorlagenWizard, filename, OfficeFileKennung.AnseMitwirkungsberichte, 0);
                }
                string extension = Path.GetExtension(filename);
                if (string.Equals(extension, ".docx", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".dotx", StringComparison.OrdinalIgnoreCase))
                {
                    template = chosen[6] as string;
                }
                if (string.IsNullOrEmpty(name))
                {
                    name = Path.GetFileNameWithoutExtension(filename);
                }
            }

            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || periods.Count == 0)
            {
                return false;
            }

            auswahl[7] = template ?? string.Empty;
            string file = Path.Combine(AnseReportWriter.OutputFolder("Berichte"), name + ".docx");
            AnseReportWriter.Write(file, template, auswahl[6] as string, new[] { auswahl[5] as string, AnseReportWriter.PeriodsText(periods) }, periods, chapters, update);
            // kept in the file store, where the wizard finds it as existing report the next time
            return this.fileService == null || this.fileService.WriteSingleFileToDb(Assistent.BerichteWizard,
                AnseReportWriter.FileInfos(OfficeFileKennung.AnseVorlagenberichte, file), OfficeFileKennung.AnseVorlagenberichte, string.Empty, 0, true);
        }

        /// <summary>The office's report templates: "Berichte\ANSE" of the office's document folder (file store path 12).</summary>
        private string KanzleiFolder()
        {
            return this.fileService == null ? string.Empty : Path.Combine(this.fileService.GetRaltevanPath(12), "Berichte", "ANSE");
        }

        private static string TemplateFolder()
        {
            string folder = System.Configuration.ConfigurationManager.AppSettings[TemplateFolderSetting];
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine("Vorlagen", "Berichte");
            }
            return Path.IsPathRooted(folder) ? folder : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }

        private void StoreIds(DataTable documents, int tab)
        {
            DataTable stored = this.docsService?.GetDocuments(tab);
            foreach (DataRow row in documents.Rows)
            {
                DataRow match = stored?.Rows.Cast<DataRow>().FirstOrDefault(document => string.Equals(document["Col_1"] as string, (string)row[5], StringComparison.OrdinalIgnoreCase));
                row["Col_3"] = match == null ? 0 : (int)match["Col_3"];
            }
        }

        private static DataRow Chosen(DataTable documents)
        {
            var chosen = documents.Rows.Cast<DataRow>().Where(row => (int)row[1] == 1).ToList();
            return chosen.Count == 1 ? chosen[0] : null;
        }

        private static DataTable DocumentTable(string name)
        {
            var table = new DataTable(name);
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Col_Selected", typeof(int));
            foreach (string column in new[] { "Datum", "Uhrzeit", "Typ", "Dateiname", "Ablage" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("Col_3", typeof(int));
            return table;
        }

        private static void AddTemplates(DataTable table, string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(folder).Where(IsWordFile).OrderBy(name => name, StringComparer.OrdinalIgnoreCase))
            {
                AddDocument(table, Path.GetFileName(file), file);
            }
        }

        private static bool IsWordFile(string file)
        {
            string extension = Path.GetExtension(file).ToLowerInvariant();
            return extension == ".doc" || extension == ".dot" || extension == ".docx" || extension == ".dotx" || extension == ".zip";
        }

        private static void AddDocument(DataTable table, string fileName, string path)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            DateTime written = File.Exists(path) ? File.GetLastWriteTime(path) : DateTime.MinValue;
            table.Rows.Add(Path.GetFileNameWithoutExtension(fileName), 0,
                written == DateTime.MinValue ? string.Empty : written.ToString("dd.MM.yyyy"),
                written == DateTime.MinValue ? string.Empty : written.ToString("HH:mm"),
                Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant(), fileName, path, 0);
        }
    }
}
