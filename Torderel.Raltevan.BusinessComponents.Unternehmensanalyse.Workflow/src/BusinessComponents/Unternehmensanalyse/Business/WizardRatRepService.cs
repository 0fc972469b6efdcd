using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The rating report wizard. Its data set: table 0 the stored reports (name, date, Col_Selected); table 1 the
    /// balance sheets of the case (size id = the period set of the HiLoKey, balance sheet form, from, to as yyyyMMdd,
    /// status*100+version), newest first; table 2 one row of entries (see the column names below: [0] date, [1] postcode, [10] branch (WZ code),
    /// [11] 1 = without branch comparison, [12] check code of page 1, [13] report name, [14] 1 new report / 2 an
    /// existing one, [16] size id, [17] index of the last year taken, [18] 1 = with branch comparison, [19] data
    /// preview wanted, [20] contract accepted, [22] the data preview, [26] the client, [27] the return code, [28] the
    /// self-assessment of page 8); table 3 the bank (index of the bank list); table 4 five years (from, to, status, employee status, employees, taken).
    /// The entries of the case are kept in the case store ("RatRep.Eingaben"), the reports as "RatRep.Berichte".
    /// The upload writes the XBRL instance of the income statement of the taken years (the XBRL export) into the
    /// output folder and hands it to the data centre's program RATREP.
    /// </summary>
    [Service(typeof(IWizardRatRepService))]
    public class WizardRatRepService : IWizardRatRepService
    {
        public const string DataCentreProgram = "RATREP";
        private const string EntriesKey = "RatRep.Eingaben";
        private const string ReportsKey = "RatRep.Berichte";
        private const int Years = 5;

        private static readonly string[] EntryColumns =
        {
            "Datum", "Plz", "Ort", "Strasse", "Rechtsform", "Firma", "Ansprechpartner", "Gruendungsjahr", "Mitarbeiterklasse",
            "Umsatzklasse", "Branche", "OhneBranchenvergleich", "Pruefcode", "Berichtsname", "Auswahl", "Fallnummer", "SizeId",
            "LetzterIndex", "Branchenvergleich", "Datenvorschau", "Vertrag", "Bilanzstatus", "Vorschau", "Programm", "Berater",
            "Mandant", "Klient", "Rueckgabe", "Selbstbild",
        };

        private DataRow fall;
        private DataSet current;
        private int previewError = 1;

        public void InitValues()
        {
            this.fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
            this.current = null;
            this.previewError = 1;
        }

        public DataSet GetValuesForWizardPages(IList<IAnseFileData> browsedFiles)
        {
            var data = new DataSet("RatRep");
            DataTable reports = data.Tables.Add("Berichte");
            reports.Columns.Add("Name", typeof(string));
            reports.Columns.Add("Datum", typeof(string));
            reports.Columns.Add("Col_Selected", typeof(int));
            foreach (string report in Setting(ReportsKey).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = report.Split(';');
                reports.Rows.Add(parts[0], parts.Length > 1 ? parts[1] : string.Empty, 0);
            }

            DataTable sheets = data.Tables.Add("Bilanzen");
            sheets.Columns.Add("SizeId", typeof(int));
            sheets.Columns.Add("Bilanzart", typeof(string));
            sheets.Columns.Add("DateFrom", typeof(int));
            sheets.Columns.Add("DateTo", typeof(int));
            sheets.Columns.Add("Status", typeof(int));

            DataTable entries = data.Tables.Add("Eingaben");
            for (int i = 0; i < EntryColumns.Length; i++)
            {
                Type type = i == 0 ? typeof(DateTime) : (i >= 7 && i <= 9) ? typeof(short)
                    : (i >= 1 && i <= 6) || i == 10 || i == 13 || i == 22 || i == 23 || i == 26 || i == 28 ? typeof(string) : typeof(int);
                entries.Columns.Add(EntryColumns[i], type);
            }
            DataRow row = entries.NewRow();
            foreach (DataColumn column in entries.Columns)
            {
                row[column] = column.DataType == typeof(string) ? (object)string.Empty : column.DataType == typeof(short) ? (object)(short)0 : column.DataType == typeof(int) ? (object)0 : DateTime.Today;
            }
            row["Auswahl"] = 1;
            row["Fallnummer"] = this.fall == null ? 0 : (int)this.fall["Fallnummer"];
            row["SizeId"] = -1;
            row["Branchenvergleich"] = 1;
            row["Bilanzstatus"] = 1;
            row["Programm"] = DataCentreProgram;
            // the office's advisor number (the office data kept by the Zgv wizard, DbTabelConstants.MdtAllgZgvColNames[0])
            row["Berater"] = int.TryParse(Setting(WizardZgvService.OfficeKey + DbTabelConstants.MdtAllgZgvColNames[0]), out int berater) ? berater : 0;
            row["Mandant"] = this.fall == null ? 0 : (int)this.fall["Mandant"];
            row["Klient"] = this.fall?["KlientName"] as string ?? string.Empty;
            entries.Rows.Add(row);

            DataTable bank = data.Tables.Add("Bank");
            bank.Columns.Add("Bank", typeof(short));
            bank.Rows.Add((short)10);

            DataTable years = data.Tables.Add("Mitarbeiter");
            years.Columns.Add("DateFrom", typeof(int));
            years.Columns.Add("DateTo", typeof(int));
            years.Columns.Add("Status", typeof(int));
            years.Columns.Add("MitarbeiterStatus", typeof(int));
            years.Columns.Add("Mitarbeiter", typeof(decimal));
            years.Columns.Add("Gewaehlt", typeof(int));
            for (int i = 0; i < Years; i++)
            {
                years.Rows.Add(0, 0, 0, 1, 0m, 0);
            }

            LoadEntries(data);
            UpdatePeriods(data);
            this.current = data;
            return data;
        }

        /// <summary>Reads the balance sheets (the periods of the case store) anew into table 1, newest first; the first one's form is chosen where none is.</summary>
        public void UpdatePeriods(DataSet dataSet)
        {
            DataTable sheets = dataSet?.Tables.Count > 2 ? dataSet.Tables[1] : null;
            if (sheets == null)
            {
                return;
            }

            sheets.Rows.Clear();
            foreach (DataRow period in AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderByDescending(p => (int)p["DateTo"]))
            {
                int set = (int)period["HiLoKey"] >> 16;
                sheets.Rows.Add(set, "Bilanzform " + set.ToString(CultureInfo.InvariantCulture), period["DateFrom"], period["DateTo"], (int)period["HiLoKey"] & 0xFFFF);
            }

            DataRow entries = dataSet.Tables[2].Rows[0];
            if ((int)entries["SizeId"] < 0 && sheets.Rows.Count > 0)
            {
                entries["SizeId"] = sheets.Rows[0]["SizeId"];
            }
        }

        /// <summary>The employees stored for the years of table 4 (from an earlier report of the case).</summary>
        public void GetEmployeesFromDatenbank(DataSet dataSet)
        {
            DataSet stored = StoredEntries();
            if (stored == null || dataSet?.Tables.Count < 5)
            {
                return;
            }

            foreach (DataRow year in dataSet.Tables[4].Rows)
            {
                DataRow known = stored.Tables[2].Rows.Cast<DataRow>().FirstOrDefault(row => (int)row[0] == (int)year[0] && (int)row[1] == (int)year[1] && (int)year[0] > 0);
                if (known != null)
                {
                    year[3] = known[3];
                    year[4] = known[4];
                }
            }
        }

        /// <summary>The last year index of the case's earlier report is taken again as the last year to take.</summary>
        public void FillRatRepUploadedYear(DataSet dataSet)
        {
            DataSet stored = StoredEntries();
            if (stored != null && dataSet?.Tables.Count > 2 && stored.Tables[0].Rows.Count > 0)
            {
                dataSet.Tables[2].Rows[0]["LetzterIndex"] = stored.Tables[0].Rows[0]["LetzterIndex"];
            }
        }

        /// <summary>
        /// The branch key (WZ 2008: "NN.NN" or "NN.NN.N"): unknown in any other form; banks, insurers (64-66), public
        /// administration (84) and extraterritorial bodies (99) cannot be rated.
        /// </summary>
        public RatingServiceReturnValue CheckBranche(string branche)
        {
            Match match = Regex.Match(branche ?? string.Empty, @"^(\d{2})\.\d{2}(\.\d)?$");
            if (!match.Success)
            {
                return RatingServiceReturnValue.UnknownBranch;
            }

            int division = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            return division >= 64 && division <= 66 || division == 84 || division == 99 ? RatingServiceReturnValue.NonPermissableBranch : RatingServiceReturnValue.Ok;
        }

        /// <summary>
        /// The data preview of the taken years (table 4 rows with a period and "taken"): "||101" when no year is taken,
        /// else the preview text (client, postcode, branch, each year with its employees).
        /// </summary>
        public string CalcYears(DataSet dataSet)
        {
            this.previewError = 1;
            List<DataRow> taken = Taken(dataSet);
            if (taken.Count == 0)
            {
                return "||101";
            }

            DataRow entries = dataSet.Tables[2].Rows[0];
            var text = new StringBuilder();
            text.AppendLine("Klient: " + entries["Klient"]);
            text.AppendLine("PLZ: " + entries["Plz"] + "  Branche: " + entries["Branche"]);
            foreach (DataRow year in taken)
            {
                text.AppendLine(Date((int)year[0]) + " - " + Date((int)year[1]) + ": " + ((decimal)year[4]).ToString("0.##", CultureInfo.GetCultureInfo("de-DE")) + " Mitarbeiter");
            }
            this.previewError = 0;
            return text.ToString();
        }

        /// <summary>0 when the last data preview had years to send, 1 when not.</summary>
        public int CheckXmlOnError()
        {
            return this.previewError;
        }

        public string GetDefaultnameRatingreport()
        {
            string klient = this.fall?["KlientName"] as string;
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }))
            {
                klient = klient?.Replace(c, '_');
            }
            return "Ratingreport_" + (string.IsNullOrEmpty(klient) ? "Klient" : klient) + "_" + DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>The taken years as text, e.g. "2056, 2057".</summary>
        public string GetProtocolPeriods(DataSet dataSet)
        {
            return string.Join(", ", Taken(dataSet).Select(year => Date((int)year[0]) + " - " + Date((int)year[1])));
        }

        /// <summary>
        /// Writes the XBRL instance of the taken years into the output folder and returns the data centre order for it
        /// (AnseRzData); "-1" when nothing could be written, empty without a wizard.
        /// </summary>
        public string UploadXbrl()
        {
            if (this.current == null)
            {
                return string.Empty;
            }

            List<DataRow> taken = Taken(this.current);
            DataRow entries = this.current.Tables[2].Rows[0];
            if (taken.Count == 0)
            {
                return "-1";
            }

            var export = new XbrlExportService();
            export.InitValues();
            DataSet xbrl = export.GetValuesForWizardPages();
            DataRow settings = xbrl.Tables[1].Rows[0];
            xbrl.Tables[0].Rows.Clear();
            foreach (DataRow year in taken)
            {
                xbrl.Tables[0].Rows.Add(Date((int)year[0]), Date((int)year[1]), string.Empty, year[0], year[1], year[2]);
            }
            settings[0] = (int)taken[0][2] / 100;
            settings[1] = taken.Count - 1;
            if (export.CreateHtmlFile(xbrl, out _) != 0)
            {
                return "-1";
            }

            string name = entries["Berichtsname"] as string;
            name = string.IsNullOrEmpty(name) ? GetDefaultnameRatingreport() : name;
            string output = Path.Combine(AnseCaseStore.DataPath, "Ausgabe");
            Directory.CreateDirectory(output);
            string file = Path.Combine(output, name + ".xml");
            File.Copy((string)settings[5], file, true);

            int newestTo = taken.Max(year => (int)year[1]);
            string monthYear = (newestTo / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + (newestTo / 10000).ToString(CultureInfo.InvariantCulture);
            return string.Format(CultureInfo.InvariantCulture,
                "<AnseRzData><Header><Title>{0}</Title><Berater>{1}</Berater><Mandant>{2}</Mandant><Version>1.0</Version></Header>" +
                "<AnseRzOrder><OrderName>RR{3}</OrderName><Year>{4}</Year>" +
                "<AnseRzOrderData><Rpc>{5}</Rpc><File>{6}</File><Binary>1</Binary></AnseRzOrderData></AnseRzOrder></AnseRzData>",
                WebUtility.HtmlEncode(name), entries["Berater"], entries["Mandant"], monthYear, newestTo / 10000,
                WebUtility.HtmlEncode(entries["Programm"] as string), WebUtility.HtmlEncode(file));
        }

        /// <summary>
        /// Keeps the entries of the case (also when the wizard is cancelled with saving); a finished new report is
        /// added to the reports. anseDbKey: the report's name (the chosen stored report's for an existing one).
        /// </summary>
        public bool SetValuesFromWizardPages(DataSet dataSet, bool cancel, out string anseDbKey)
        {
            anseDbKey = string.Empty;
            if (dataSet == null || dataSet.Tables.Count < 5 || dataSet.Tables[2].Rows.Count == 0)
            {
                return false;
            }

            DataRow entries = dataSet.Tables[2].Rows[0];
            var kept = new DataSet("RatRep");
            foreach (int table in new[] { 2, 3, 4 })
            {
                kept.Tables.Add(dataSet.Tables[table].Copy());
            }
            var xml = new StringWriter(CultureInfo.InvariantCulture);
            kept.WriteXml(xml, XmlWriteMode.WriteSchema);
            string reports = Setting(ReportsKey);
            if (!cancel)
            {
                if ((int)entries["Auswahl"] == 1)
                {
                    string name = entries["Berichtsname"] as string;
                    if (string.IsNullOrEmpty(name))
                    {
                        return false;
                    }
                    anseDbKey = name;
                    reports = string.Join("|", reports.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                        .Where(report => !report.Split(';')[0].Equals(name, StringComparison.OrdinalIgnoreCase))
                        .Concat(new[] { name + ";" + DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) }));
                }
                else
                {
                    anseDbKey = dataSet.Tables[0].Rows.Cast<DataRow>().Where(row => (int)row["Col_Selected"] == 1).Select(row => row["Name"] as string).FirstOrDefault() ?? string.Empty;
                }
            }

            AnseCaseStore.Change(data =>
            {
                Put(data, EntriesKey + "." + entries["Fallnummer"], xml.ToString());
                Put(data, ReportsKey, reports);
                return 0;
            });
            return true;
        }

        public void SetCancelValueForWizardPages()
        {
            this.current = null;
        }

        /// <summary>The years of table 4 with a period that are taken (column 5 = 1).</summary>
        private static List<DataRow> Taken(DataSet dataSet)
        {
            if (dataSet == null || dataSet.Tables.Count < 5)
            {
                return new List<DataRow>();
            }
            return dataSet.Tables[4].Rows.Cast<DataRow>().Where(year => (int)year[0] > 0 && (int)year[1] > 0 && (int)year[5] == 1).ToList();
        }

        private void LoadEntries(DataSet data)
        {
            DataSet stored = StoredEntries();
            if (stored == null || stored.Tables[0].Rows.Count == 0)
            {
                return;
            }

            DataRow from = stored.Tables[0].Rows[0], to = data.Tables[2].Rows[0];
            foreach (string column in new[] { "Plz", "Ort", "Strasse", "Rechtsform", "Firma", "Ansprechpartner", "Branche", "Berichtsname", "Selbstbild" })
            {
                if (from.Table.Columns.Contains(column))
                {
                    to[column] = from[column];
                }
            }
            if (stored.Tables[1].Rows.Count > 0)
            {
                data.Tables[3].Rows[0][0] = stored.Tables[1].Rows[0][0];
            }
        }

        private DataSet StoredEntries()
        {
            string xml = Setting(EntriesKey + "." + (this.fall == null ? 0 : (int)this.fall["Fallnummer"]));
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            var stored = new DataSet();
            stored.ReadXml(new StringReader(xml), XmlReadMode.ReadSchema);
            return stored.Tables.Count == 3 ? stored : null;
        }

        private static string Setting(string key)
        {
            return AnseCaseStore.Read().Tables["Einstellungen"].Rows.Find(key)?["Wert"] as string ?? string.Empty;
        }

        private static void Put(DataSet data, string key, string value)
        {
            DataTable settings = data.Tables["Einstellungen"];
            DataRow row = settings.Rows.Find(key) ?? settings.Rows.Add(key, null);
            row["Wert"] = value;
        }

        private static string Date(int yyyymmdd)
        {
            return (yyyymmdd % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (yyyymmdd / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (yyyymmdd / 10000).ToString(CultureInfo.InvariantCulture);
        }
    }
}
