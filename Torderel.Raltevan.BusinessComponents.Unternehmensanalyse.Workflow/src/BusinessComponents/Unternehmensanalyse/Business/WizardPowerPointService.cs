using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The PowerPoint wizard (industry report as a presentation): a new or changed report is a presentation (Open XML)
    /// of the chosen period and the years before it in its area (period set) — the income statement (the figures of the XBRL export) and the
    /// employees with the sales per employee — written into the presentations folder and kept in the file store
    /// (AnseFileService, kind Praesentation); a stored report is handed back by its name. The employees entered are kept
    /// per case and year in the case store's settings. Table layout: see IWizardPowerPointService and the Branchenbr enums.
    /// </summary>
    [Service(typeof(IWizardPowerPointService))]
    public class WizardPowerPointService : IWizardPowerPointService
    {
        private const int OpenXmlVariante = (int)OfficeSystemVariante.OfficeSystemVariante_OpenXML;
        private const int StatusFactor = 100;
        private const int Zeitraum = 6, Vorjahre = 7, Berichtname = 8, Klient = 9, HgbVorlage = 10;
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");
        private DataRow fall;

        private int Fallnummer => this.fall == null ? 0 : (int)this.fall["Fallnummer"];

        private string EmployeeKey(int year) => "Ppoint." + Fallnummer.ToString(CultureInfo.InvariantCulture) + ".Mitarbeiter." + year.ToString(CultureInfo.InvariantCulture);

        public void InitValues()
        {
            this.fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
        }

        public DataSet GetValuesForWizardPages(IList<IAnseFileData> storedReports)
        {
            var data = new DataSet("PowerPoint");
            DataTable reports = data.Tables.Add("Berichte");
            reports.Columns.Add("Col_Selected", typeof(int));
            reports.Columns.Add("Dateiname", typeof(string));
            reports.Columns.Add("Referenzposition", typeof(int));
            reports.Columns.Add("OfficeVariante", typeof(int));
            foreach (IAnseFileData report in storedReports ?? new List<IAnseFileData>())
            {
                reports.Rows.Add(0, report.Dateiname, report.Referenzposition, report.OfficeVariante);
            }

            DataTable balances = data.Tables.Add("Bilanzen");
            balances.Columns.Add("EdiOrgID", typeof(int));
            balances.Columns.Add("Status", typeof(int));
            balances.Columns.Add("Jahr", typeof(int));
            balances.Columns.Add("Monate", typeof(int));
            balances.Columns.Add("Bilanzart", typeof(string));
            balances.Columns.Add("DateFrom", typeof(int));
            balances.Columns.Add("DateTo", typeof(int));
            balances.Columns.Add("Text", typeof(string));

            DataTable variables = data.Tables.Add("Variablen");
            foreach (string column in new[] { "Auswahl", "BereichIdInstanz", "BereichIdMandId", "HgbMidias", "Pruefcode", "MitarbeiterAuswahl", "Zeitraum", "Vorjahre" })
            {
                variables.Columns.Add(column, typeof(int));
            }
            variables.Columns.Add("Berichtname", typeof(string));
            variables.Columns.Add("Klient", typeof(string));
            variables.Columns.Add("HgbVorlage", typeof(int));
            string klient = this.fall?["KlientName"] as string ?? string.Empty;
            variables.Rows.Add((int)BranchenbrAuswahl.Branchenbr_Auswahl_Neu, 0, 0, (int)BranchenHgbMidiasRadio.BranchenHgbMidias_Midias, 0, -1, -1, 0,
                "Branchenbericht" + (klient.Length == 0 ? string.Empty : "_" + klient), klient, 0);

            DataTable employees = data.Tables.Add("Mitarbeiter");
            employees.Columns.Add("Jahr", typeof(int));
            employees.Columns.Add("Monate", typeof(int));
            employees.Columns.Add("Status", typeof(int));
            employees.Columns.Add("Mitarbeiter", typeof(decimal));
            employees.Columns.Add("Auswahl", typeof(int));
            for (int i = 0; i < (int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_max_tablesize; i++)
            {
                employees.Rows.Add(0, 0, 0, 0m, (int)Checkradios.Checkbox_nichtchecked);
            }

            // the HGB single-company presentation's template: [0] name, [1] folder, [3] file, [8] the presentation's name
            DataTable hgb = data.Tables.Add("HgbMidias");
            for (int i = 0; i < 9; i++)
            {
                hgb.Columns.Add("Attribut" + i.ToString(CultureInfo.InvariantCulture), typeof(string));
            }
            string name = "HGB_Praesentation" + (klient.Length == 0 ? string.Empty : "_" + klient);
            string vorlagen = HgbTemplateFolder();
            hgb.Rows.Add(name, vorlagen, "HGB-Einzelunternehmen", "HGB_Praesentation", string.Empty, string.Empty, string.Empty, string.Empty, name);
            // the HGB page copies the template into the documents folder only when there is one
            variables.Rows[0][HgbVorlage] = File.Exists(Path.Combine(vorlagen, "HGB_Praesentation.pptx")) ? 1 : 0;

            UpdatePeriods(data);
            return data;
        }

        /// <summary>Reads the balance sheets (the periods of the case store) anew into table 1, newest first; the newest is proposed.</summary>
        public void UpdatePeriods(DataSet dataSet)
        {
            DataTable balances = dataSet?.Tables.Count > 2 ? dataSet.Tables[1] : null;
            if (balances == null)
            {
                return;
            }

            DataRow variables = dataSet.Tables[2].Rows.Count > 0 ? dataSet.Tables[2].Rows[0] : null;
            bool annualOnly = variables != null && (int)variables[(int)BranchenbrVariablen.Branchenbr_Var_HgbMidiasRepNoRadio] == (int)BranchenHgbMidiasRadio.BranchenHgbMidias_EinzelGeWerBe;
            balances.Rows.Clear();
            foreach (DataRow period in AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderByDescending(row => (int)row["DateTo"]).ThenBy(row => (int)row["HiLoKey"]))
            {
                int from = (int)period["DateFrom"], to = (int)period["DateTo"], status = (int)period["HiLoKey"] & 0xFFFF;
                int months = (to / 10000 - from / 10000) * 12 + to / 100 % 100 - from / 100 % 100 + 1;
                // the HGB single-company report works on annual statements
                if (annualOnly && months != 12)
                {
                    continue;
                }
                // a balance sheet's area is its period set (the HiLoKey's high word)
                balances.Rows.Add((int)period["HiLoKey"] >> 16, status, to / 10000, months, "Status " + (status / StatusFactor).ToString(CultureInfo.InvariantCulture), from, to,
                    Text(from) + " - " + Text(to) + "  " + period["Bezeichnung"]);
            }
            if (variables != null)
            {
                variables[Zeitraum] = balances.Rows.Count > 0 ? 0 : -1;
                variables[(int)BranchenbrVariablen.Branchenbr_Var_BereichIdMandId] = balances.Rows.Count > 0 ? balances.Rows[0][(int)BranchenbrBilanzen.Branchenbr_Bil_EdiOrgID] : 0;
            }
        }

        /// <summary>Nothing is kept between the wizard's runs apart from the stored employees.</summary>
        public void SetCancelValueForWizardPages()
        {
            this.fall = null;
        }

        /// <summary>The report kind changed (HGB single-company report or industry report): the balance sheets offered follow it.</summary>
        public void SwitchHgbMidiasPeriods(DataSet dataSet)
        {
            UpdatePeriods(dataSet);
        }

        /// <summary>Fills the employees kept for the case's years into table 3 (rows with a year).</summary>
        public void GetEmployeesFromDatenbank(DataSet dataSet)
        {
            DataTable employees = dataSet?.Tables.Count > (int)BranchenbrDataSetTabellenEinstiege.Branchenbr_Mitarbeiter_tablename ? dataSet.Tables[(int)BranchenbrDataSetTabellenEinstiege.Branchenbr_Mitarbeiter_tablename] : null;
            if (employees == null)
            {
                return;
            }

            DataTable settings = AnseCaseStore.Read().Tables["Einstellungen"];
            foreach (DataRow row in employees.Rows)
            {
                int year = (int)row[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr];
                DataRow stored = year > 0 ? settings.Rows.Find(EmployeeKey(year)) : null;
                if (stored != null && decimal.TryParse(stored["Wert"] as string, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal count))
                {
                    row[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl] = count;
                }
            }
        }

        /// <summary>
        /// The reference system's KPIs of the chosen balance sheet as info texts of the HGB presentation: the template is
        /// copied into the temp folder with the texts added to its first slide, and table 4 names that copy ([1] folder),
        /// which the HGB page then copies under the presentation's name.
        /// </summary>
        public void WriteRefSysInfosForHgbPresentation(IAnseRefSysCalcService refSysCalcService, DataSet dataSet)
        {
            DataRow variables = dataSet?.Tables.Count > 4 && dataSet.Tables[2].Rows.Count > 0 ? dataSet.Tables[2].Rows[0] : null;
            DataRow hgb = variables != null && dataSet.Tables[4].Rows.Count > 0 ? dataSet.Tables[4].Rows[0] : null;
            int index = variables == null ? -1 : (int)variables[Zeitraum];
            string template = hgb == null ? null : Path.Combine(HgbTemplateFolder(), hgb[3] + ".pptx");
            if (refSysCalcService == null || index < 0 || index >= dataSet.Tables[1].Rows.Count || !File.Exists(template))
            {
                return;
            }

            DataRow balance = dataSet.Tables[1].Rows[index];
            int from = (int)balance["DateFrom"], to = (int)balance["DateTo"];
            var lines = new List<string> { "Kennzahlen " + Text(from) + " - " + Text(to) };
            lines.AddRange(refSysCalcService.CalcKennzahlen(from, to).Select(kennzahl => kennzahl.Key + ": " + (kennzahl.Value.HasValue ? kennzahl.Value.Value.ToString("N2", German) : "-")));
            string folder = Path.Combine(Path.GetTempPath(), "Raltevan", "HGB");
            Directory.CreateDirectory(folder);
            File.Copy(template, Path.Combine(folder, Path.GetFileName(template)), true);
            PresentationWriter.AddLines(Path.Combine(folder, Path.GetFileName(template)), lines);
            hgb[1] = folder;
        }

        /// <summary>The HGB presentation's template folder: the office's own in the data folder, else the one shipped beside the program.</summary>
        private static string HgbTemplateFolder()
        {
            string vorlagen = Path.Combine(AnseCaseStore.DataPath, "Vorlagen", "HGB");
            return File.Exists(Path.Combine(vorlagen, "HGB_Praesentation.pptx")) ? vorlagen : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vorlagen", "HGB");
        }

        public bool SetValuesFromWizardPages(DataSet dataSet, bool cancel, out string logFilename)
        {
            logFilename = string.Empty;
            DataRow variables = dataSet?.Tables.Count > 3 && dataSet.Tables[2].Rows.Count > 0 ? dataSet.Tables[2].Rows[0] : null;
            if (variables == null || !SaveEmployees(dataSet.Tables[3]))
            {
                return false;
            }
            if (cancel)
            {
                return true;
            }

            DataRow chosen = dataSet.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(row => (int)row["Col_Selected"] == 1);
            int choice = (int)variables[0];
            if (choice == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Neu)
            {
                return WritePresentation(dataSet, variables, variables[Berichtname] as string, out logFilename);
            }
            if (chosen == null)
            {
                return false;
            }
            if (choice == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Geaendert || choice == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Dummy_befuellt)
            {
                return WritePresentation(dataSet, variables, Path.GetFileNameWithoutExtension((string)chosen["Dateiname"]), out logFilename);
            }
            logFilename = (string)chosen["Dateiname"];
            return true;
        }

        private bool SaveEmployees(DataTable employees)
        {
            try
            {
                AnseCaseStore.Change(data =>
                {
                    DataTable settings = data.Tables["Einstellungen"];
                    foreach (DataRow row in employees.Rows)
                    {
                        int year = (int)row[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr];
                        if (year > 0)
                        {
                            DataRow stored = settings.Rows.Find(EmployeeKey(year)) ?? settings.Rows.Add(EmployeeKey(year));
                            stored["Wert"] = ((decimal)row[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl]).ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    return true;
                });
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private bool WritePresentation(DataSet dataSet, DataRow variables, string name, out string logFilename)
        {
            logFilename = string.Empty;
            DataTable balances = dataSet.Tables[1];
            int index = (int)variables[Zeitraum];
            name = string.Concat((name ?? string.Empty).Trim().Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            if (index < 0 || index >= balances.Rows.Count || name.Length == 0)
            {
                return false;
            }

            // the chosen balance sheet and those of the years before (same dates one year earlier each, same status), newest first
            DataRow newest = balances.Rows[index];
            variables[(int)BranchenbrVariablen.Branchenbr_Var_BereichIdMandId] = newest[(int)BranchenbrBilanzen.Branchenbr_Bil_EdiOrgID];
            var chosen = new List<DataRow>();
            for (int year = 0; year <= (int)variables[Vorjahre]; year++)
            {
                int from = (int)newest["DateFrom"] - year * 10000, to = (int)newest["DateTo"] - year * 10000;
                DataRow balance = balances.Rows.Cast<DataRow>().FirstOrDefault(row => (int)row["DateFrom"] == from && (int)row["DateTo"] == to && (int)row["Status"] == (int)newest["Status"] && (int)row["EdiOrgID"] == (int)newest["EdiOrgID"]);
                if (balance != null)
                {
                    chosen.Add(balance);
                }
            }

            var values = chosen.Select(balance => XbrlExportService.Sum((int)balance["DateFrom"], (int)balance["DateTo"])).ToList();
            XbrlExportService.Position[] positions = XbrlExportService.Positions;
            string klient = variables[Klient] as string;
            var slides = new List<KeyValuePair<string, IList<string>>>
            {
                new KeyValuePair<string, IList<string>>("Branchenbericht" + (string.IsNullOrEmpty(klient) ? string.Empty : " " + klient), new List<string>
                {
                    "Zeiträume: " + string.Join(", ", chosen.Select(balance => Text((int)balance["DateFrom"]) + " - " + Text((int)balance["DateTo"]))),
                    "Erstellt am " + DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                }),
                new KeyValuePair<string, IList<string>>("Gewinn- und Verlustrechnung", positions.Select((position, p) =>
                    position.Text + ": " + string.Join(" | ", chosen.Select((balance, i) => balance["Jahr"] + " " + values[i][p].ToString("N2", German) + " EUR"))).ToList()),
            };

            DataTable employees = dataSet.Tables[3];
            var employeeLines = new List<string>();
            for (int i = 0; i < chosen.Count; i++)
            {
                int year = (int)chosen[i]["Jahr"];
                DataRow row = employees.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr] == year);
                decimal count = row == null ? 0m : (decimal)row[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl];
                employeeLines.Add(count > 0
                    ? year + ": " + count.ToString("0.##", German) + " Mitarbeiter, Umsatz je Mitarbeiter " + (values[i][0] / count).ToString("N2", German) + " EUR"
                    : year + ": keine Angabe zu den Mitarbeitern");
            }
            slides.Add(new KeyValuePair<string, IList<string>>("Mitarbeiter", employeeLines));

            var files = new AnseFileService();
            string folder = files.WorkingFolder(Assistent.Assistent_Branchenbericht, OfficeFileKennung.Praesentation, 0);
            Directory.CreateDirectory(folder);
            string fileName = name + ".pptx";
            PresentationWriter.Write(Path.Combine(folder, fileName), slides);

            DateTime now = DateTime.Now;
            string fileInfos = string.Join(";", "0", Fallnummer.ToString("D03", CultureInfo.InvariantCulture), ((int)OfficeFileKennung.Praesentation).ToString(CultureInfo.InvariantCulture), "0",
                OpenXmlVariante.ToString(CultureInfo.InvariantCulture), now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), now.ToString("HHmmss", CultureInfo.InvariantCulture), "pptx", fileName);
            if (!files.WriteSingleFileToDb(Assistent.Assistent_Branchenbericht, fileInfos, OfficeFileKennung.Praesentation, folder, Fallnummer, true))
            {
                return false;
            }
            logFilename = fileInfos;
            return true;
        }

        private static string Text(int date)
        {
            return (date % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 10000).ToString("D4", CultureInfo.InvariantCulture);
        }
    }
}
