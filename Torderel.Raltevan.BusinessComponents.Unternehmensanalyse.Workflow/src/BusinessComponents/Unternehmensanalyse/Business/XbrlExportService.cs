/*
 * Builds an XBRL income statement for one company analysis and writes it out together with an HTML
 * page of the same figures for checking. The wizard's data set comes from GetValuesForWizardPages,
 * and UpdatePeriods can refill its periods table later. CreateHtmlFile then picks periods through
 * Chosen and sums each period's postings through Sum, Postings and ReadTable. It writes both files
 * to the temp folder and puts their paths back into the settings row. WriteInstance records the
 * file it wrote in lastInstance, which is the only file CheckXbrlPeriods later checks, so that
 * check only means something after a successful CreateHtmlFile.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The XBRL export of the analysis' income statement: the newest period of the chosen status (1 actual, 2 plan)
    /// and the chosen number of years before it, each summed from the client's accounting postings (IRW) by the
    /// accounts of the standard chart SKR03, written as an XBRL instance of the HGB taxonomy (GAAP core), with a
    /// data-control page (HTML) of the same values.
    /// The wizard's data set: table 0 the periods of the case store (from, to as dd.MM.yyyy, name, from, to as
    /// yyyyMMdd, HiLoKey); table 1 one row: [0] status, [1] years before, [2] the data-control page, [3] the client,
    /// [4] target (1 the analysis' output folder [6], else the folder [7]), [5] the created instance, [6] the output
    /// folder, [7] the chosen folder, [8] the advisor, then the file name (without ".xml").
    /// </summary>
    [Service(typeof(IWizardXbrlExportService))]
    public class XbrlExportService : IWizardXbrlExportService
    {
        /// <summary>
        /// Namespace URIs and the schema location for the instance; WriteInstance binds a prefix to
        /// each, and facts and contexts use those prefixes, so a value changed here changes every
        /// element written under it.
        /// </summary>
        private const string Xbrli = "http://www.xbrl.org/2003/instance";
        private const string Link = "http://www.xbrl.org/2003/linkbase";
        private const string Xlink = "http://www.w3.org/1999/xlink";
        private const string Iso4217 = "http://www.xbrl.org/2003/iso4217";
        private const string GaapCi = "http://www.xbrl.de/taxonomies/de-gaap-ci-2020-04-01";
        private const string GaapCiSchema = "http://www.xbrl.de/taxonomies/de-gaap-ci-2020-04-01/de-gaap-ci-2020-04-01-shell.xsd";
        /// <summary>
        /// Chosen divides the low 16 bits of a period's HiLoKey by this to get its status: 0x00CD
        /// keeps 205, and 205 / 100 = 2.
        /// </summary>
        private const int StatusFactor = 100;
        /// <summary>
        /// Used to parse the amount strings of postings and to format the page's amounts, so
        /// "1.234,56" is read as 1234.56 and written back the same way.
        /// </summary>
        private static readonly CultureInfo AmountCulture = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>The income statement positions: taxonomy element, text, SKR03 accounts, sign (1 credit, -1 debit).</summary>
        internal static readonly Position[] Positions =
        {
            new Position("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "Umsatzerlöse", 8000, 8999, 1),
            new Position("is.netIncome.regular.operatingTC.otherOpRevenue", "Sonstige betriebliche Erträge", 2700, 2799, 1),
            new Position("is.netIncome.regular.operatingTC.grossTradingProfit.materialServices", "Materialaufwand", 3000, 3999, -1),
            new Position("is.netIncome.regular.operatingTC.staff", "Personalaufwand", 4100, 4199, -1),
            new Position("is.netIncome.regular.operatingTC.otherCost", "Sonstige betriebliche Aufwendungen", 4000, 4999, -1),
        };

        /// <summary>
        /// Row of the newest case, or null before InitValues or when the store has no cases; only
        /// its client name is used.
        /// </summary>
        private DataRow fall;

        /// <summary>Takes the current case (the newest of the case store).</summary>
        public void InitValues()
        {
            // The highest Fallnummer wins; LastOrDefault gives null for an empty table, which
            // later yields an empty client name.
            this.fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
        }

        /// <summary>
        /// Builds the two tables the wizard binds to: the periods, filled right away through
        /// UpdatePeriods, and one settings row whose column order the index-based reads in
        /// CreateHtmlFile rely on.
        /// </summary>
        public DataSet GetValuesForWizardPages()
        {
            var data = new DataSet("XbrlExport");
            DataTable periods = data.Tables.Add("Zeitraeume");
            periods.Columns.Add("Von", typeof(string));
            periods.Columns.Add("Bis", typeof(string));
            periods.Columns.Add("Bezeichnung", typeof(string));
            periods.Columns.Add("DateFrom", typeof(int));
            periods.Columns.Add("DateTo", typeof(int));
            periods.Columns.Add("HiLoKey", typeof(int));
            DataTable settings = data.Tables.Add("Einstellungen");
            settings.Columns.Add("Bilanzstatus", typeof(int));
            settings.Columns.Add("Vorjahre", typeof(int));
            settings.Columns.Add("Kontrollseite", typeof(string));
            settings.Columns.Add("Klient", typeof(string));
            settings.Columns.Add("Ziel", typeof(int));
            settings.Columns.Add("XbrlDatei", typeof(string));
            settings.Columns.Add("Ausgabepfad", typeof(string));
            settings.Columns.Add("Zielpfad", typeof(string));
            settings.Columns.Add("Dateiname", typeof(string));
            // Defaults are status 1, no years before and target 1; the values follow the column
            // order above.
            settings.Rows.Add(1, 0, string.Empty, this.fall?["KlientName"] as string ?? string.Empty, 1, string.Empty, string.Empty, string.Empty, string.Empty);
            UpdatePeriods(data);
            return data;
        }

        /// <summary>Reads the periods of the case store anew into table 0 (after the accounting data was fetched).</summary>
        public void UpdatePeriods(DataSet dataSet)
        {
            // A null data set or one without tables is left as it is.
            DataTable periods = dataSet?.Tables.Count > 0 ? dataSet.Tables[0] : null;
            if (periods == null)
            {
                return;
            }

            // Clearing first lets repeated calls refill the table instead of adding the same
            // periods again.
            periods.Rows.Clear();
            foreach (DataRow row in StoredPeriods())
            {
                // The first two columns show the yyyyMMdd ints as text, e.g. 20230101 as
                // "01.01.2023"; the int columns are copied unchanged for Chosen and Sum.
                periods.Rows.Add(Text((int)row["DateFrom"]), Text((int)row["DateTo"]), row["Bezeichnung"], row["DateFrom"], row["DateTo"], row["HiLoKey"]);
            }
        }

        /// <summary>
        /// Works the chosen periods out, writes the instance and the data-control page and puts their paths and the
        /// output folder into table 1. 0: written; -1: no period of the status or nothing could be written.
        /// </summary>
        public int CreateHtmlFile(DataSet dataSet, out string filename)
        {
            filename = string.Empty;
            // Needs table 1 with at least one row; anything else returns -1 and leaves filename
            // empty.
            DataRow settings = dataSet?.Tables.Count > 1 && dataSet.Tables[1].Rows.Count > 0 ? dataSet.Tables[1].Rows[0] : null;
            if (settings == null)
            {
                return -1;
            }

            // Status and years before are cast straight to int, so those cells must hold ints.
            List<DataRow> chosen = Chosen(dataSet.Tables[0], (int)settings[0], (int)settings[1]);
            if (chosen.Count == 0)
            {
                return -1;
            }

            try
            {
                // The output folder is created even though both files go to the temp folder; only
                // its path is stored in the settings row.
                string output = Path.Combine(AnseCaseStore.DataPath, "Ausgabe");
                Directory.CreateDirectory(output);
                // A new GUID in "N" format (32 hex digits, no hyphens) gives each call its own
                // base name, so earlier exports are not overwritten.
                string baseName = Path.Combine(Path.GetTempPath(), "Xbrl_" + Guid.NewGuid().ToString("N"));
                // One array per chosen period, in the same newest-first order, so values[i]
                // belongs to chosen[i] in both writers.
                var values = chosen.Select(period => Sum((int)period["DateFrom"], (int)period["DateTo"])).ToList();
                // The instance is written before the page, so if the page fails the instance
                // already exists and lastInstance points to it, but the settings row is not
                // updated.
                WriteInstance(baseName + ".xml", settings[3] as string, chosen, values);
                WriteControlPage(baseName + ".html", settings[3] as string, chosen, values);
                // The paths go into the row only after both files were written.
                settings[2] = baseName + ".html";
                settings[5] = baseName + ".xml";
                settings[6] = output;
                return 0;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only IO and access errors are caught; their message goes back through filename,
                // and any other exception reaches the caller.
                filename = ex.Message;
                return -1;
            }
        }

        /// <summary>"code;parameter": 0 when the instance written last is there and well formed, 228 when not.</summary>
        public string CheckXbrlPeriods()
        {
            // Returns "0;" only when a file was written in this instance's lifetime, still exists
            // and parses; otherwise "228;".
            return this.lastInstance != null && File.Exists(this.lastInstance) && WellFormed(this.lastInstance) ? "0;" : "228;";
        }

        /// <summary>
        /// Set only by WriteInstance after its writer has closed without an exception.
        /// </summary>
        private string lastInstance;

        private static bool WellFormed(string file)
        {
            try
            {
                // DTDs are prohibited and no resolver is set, so the check never loads anything
                // outside the file; a file containing a DTD fails the check.
                using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    // Reading to the end is the whole check: any XmlException along the way means
                    // not well formed.
                    while (reader.Read())
                    {
                    }
                }
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>The newest period of the status and the years before it (same dates one year earlier each), newest first.</summary>
        private static List<DataRow> Chosen(DataTable periods, int status, int yearsBefore)
        {
            // Keeps the periods of the status, newest end date first; with no match, newest is
            // null and the loop below does not run.
            var ofStatus = periods.Rows.Cast<DataRow>().Where(row => ((int)row["HiLoKey"] & 0xFFFF) / StatusFactor == status).OrderByDescending(row => (int)row["DateTo"]).ToList();
            var chosen = new List<DataRow>();
            DataRow newest = ofStatus.FirstOrDefault();
            // Runs yearsBefore + 1 times, so 0 gives only the newest period and 2 gives up to
            // three.
            for (int year = 0; newest != null && year <= yearsBefore; year++)
            {
                // Subtracting 10000 from a yyyyMMdd int moves it back one year: 20230101..20231231
                // becomes 20220101..20221231 for year 1.
                int from = (int)newest["DateFrom"] - year * 10000, to = (int)newest["DateTo"] - year * 10000;
                // A year without an exactly matching period is skipped and later years are still
                // searched, so the result can have gaps; a period ending 20240229 finds no match,
                // because 20230229 is never a stored date.
                DataRow period = ofStatus.FirstOrDefault(row => (int)row["DateFrom"] == from && (int)row["DateTo"] == to);
                if (period != null)
                {
                    chosen.Add(period);
                }
            }
            return chosen;
        }

        /// <summary>
        /// Writes the schema reference, then one context per period, one EUR unit, then one fact
        /// per period and position, each with a reference to its context and the unit.
        /// </summary>
        private void WriteInstance(string file, string klient, IList<DataRow> periods, IList<decimal[]> values)
        {
            // UTF-8 without a byte order mark.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter xml = XmlWriter.Create(file, settings))
            {
                xml.WriteStartElement("xbrli", "xbrl", Xbrli);
                xml.WriteAttributeString("xmlns", "link", null, Link);
                xml.WriteAttributeString("xmlns", "xlink", null, Xlink);
                xml.WriteAttributeString("xmlns", "iso4217", null, Iso4217);
                xml.WriteAttributeString("xmlns", "de-gaap-ci", null, GaapCi);
                xml.WriteStartElement("link", "schemaRef", Link);
                xml.WriteAttributeString("xlink", "type", Xlink, "simple");
                xml.WriteAttributeString("xlink", "href", Xlink, GaapCiSchema);
                xml.WriteEndElement();
                for (int i = 0; i < periods.Count; i++)
                {
                    xml.WriteStartElement("xbrli", "context", Xbrli);
                    // ContextId is built from the period's own dates, and the facts below build
                    // the same id, so the two match without any lookup.
                    xml.WriteAttributeString("id", ContextId(periods[i]));
                    xml.WriteStartElement("xbrli", "entity", Xbrli);
                    xml.WriteStartElement("xbrli", "identifier", Xbrli);
                    xml.WriteAttributeString("scheme", "http://www.rzf-nrw.de/Steuernummer");
                    // An empty or null client is written as "Unternehmen", because the identifier
                    // must not be empty.
                    xml.WriteString(string.IsNullOrEmpty(klient) ? "Unternehmen" : klient);
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                    xml.WriteStartElement("xbrli", "period", Xbrli);
                    xml.WriteElementString("xbrli", "startDate", Xbrli, IsoDate((int)periods[i]["DateFrom"]));
                    xml.WriteElementString("xbrli", "endDate", Xbrli, IsoDate((int)periods[i]["DateTo"]));
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
                xml.WriteStartElement("xbrli", "unit", Xbrli);
                xml.WriteAttributeString("id", "EUR");
                xml.WriteElementString("xbrli", "measure", Xbrli, "iso4217:EUR");
                xml.WriteEndElement();
                // values[i][p] belongs to periods[i] and Positions[p], because Sum fills its array
                // in Positions order.
                for (int i = 0; i < periods.Count; i++)
                {
                    for (int p = 0; p < Positions.Length; p++)
                    {
                        xml.WriteStartElement("de-gaap-ci", Positions[p].Element, GaapCi);
                        xml.WriteAttributeString("contextRef", ContextId(periods[i]));
                        xml.WriteAttributeString("unitRef", "EUR");
                        xml.WriteAttributeString("decimals", "2");
                        // Invariant culture gives a dot as the decimal separator: 1234.5 is
                        // written as "1234.50", to match decimals="2".
                        xml.WriteString(values[i][p].ToString("0.00", CultureInfo.InvariantCulture));
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            // Recorded only after the using block has closed the file.
            this.lastInstance = file;
        }

        /// <summary>
        /// Builds the same figures as a table with one column per period (newest first) and one row
        /// per position; client, headers and position texts are HTML-encoded.
        /// </summary>
        private static void WriteControlPage(string file, string klient, IList<DataRow> periods, IList<decimal[]> values)
        {
            var html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>XBRL-Datenkontrolle</title></head><body>");
            html.Append("<h3>").Append(WebUtility.HtmlEncode(klient ?? string.Empty)).Append("</h3><table border=\"1\"><tr><th>Position</th>");
            foreach (DataRow period in periods)
            {
                html.Append("<th>").Append(WebUtility.HtmlEncode(period["Von"] + " - " + period["Bis"])).Append("</th>");
            }
            html.Append("</tr>");
            for (int p = 0; p < Positions.Length; p++)
            {
                html.Append("<tr><td>").Append(WebUtility.HtmlEncode(Positions[p].Text)).Append("</td>");
                foreach (decimal[] period in values)
                {
                    // German formatting with group separators: 1234.5 is shown as "1.234,50".
                    html.Append("<td align=\"right\">").Append(period[p].ToString("N2", AmountCulture)).Append("</td>");
                }
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");
            // Encoding.UTF8 writes a byte order mark, unlike the instance.
            File.WriteAllText(file, html.ToString(), Encoding.UTF8);
        }

        /// <summary>The positions' values of the postings dated from..to (a position takes the accounts no earlier one took).</summary>
        internal static decimal[] Sum(int dateFrom, int dateTo)
        {
            // One sum per position, in Positions order; positions without postings stay 0.
            var sums = new decimal[Positions.Length];
            foreach (DataRow posting in Postings(dateFrom, dateTo))
            {
                // NumberStyles.None accepts digits only, so "8400" passes, while " 8400", "-8400",
                // null or non-text cells are skipped.
                if (!int.TryParse(posting["KontoNr"] as string, NumberStyles.None, CultureInfo.InvariantCulture, out int konto))
                {
                    continue;
                }

                // The first position whose range contains the account wins: account 4120 falls
                // under both staff (4100-4199) and other costs (4000-4999), but staff is listed
                // earlier, so it takes 4120. Accounts outside every range give -1 and are ignored.
                int p = Array.FindIndex(Positions, position => konto >= position.From && konto <= position.To);
                if (p >= 0)
                {
                    // Credit minus debit, times the position's sign: revenue 8400 with 1000 credit
                    // adds 1000, and material 3400 with 500 debit adds -1 * (0 - 500) = 500.
                    sums[p] += Positions[p].Sign * (Amount(posting["UmsatzHaben"]) - Amount(posting["UmsatzSoll"]));
                }
            }
            return sums;
        }

        /// <summary>The IRW postings dated from..to of all fiscal years (the IRW data folder's Wirtschaftsjahre.xml).</summary>
        private static IEnumerable<DataRow> Postings(int dateFrom, int dateTo)
        {
            // Without the setting configured, no postings are returned, so every sum is 0.
            string path = ConfigurationManager.AppSettings[IrwPeriodDataService.IrwDataPathSetting];
            if (string.IsNullOrEmpty(path))
            {
                yield break;
            }

            if (!Path.IsPathRooted(path))
            {
                // A relative path is resolved against the application's base directory.
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }

            DataTable years = ReadTable(Path.Combine(path, "Wirtschaftsjahre.xml"));
            // Each row of the fiscal years file names a subfolder holding that year's postings; a
            // missing file in either place contributes nothing.
            foreach (DataRow wj in years?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                DataTable postings = ReadTable(Path.Combine(path, (string)wj["Wj"], "Buchungen.xml"));
                foreach (DataRow posting in postings?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                {
                    // The posting date becomes a yyyyMMdd int for comparison: "2023-03-15" gives
                    // 20230315. A date that doesn't parse gives 0 and lies outside any stored
                    // period.
                    int date = DateTime.TryParseExact(posting["Belegdatum"] as string, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime day) ? day.Year * 10000 + day.Month * 100 + day.Day : 0;
                    if (date >= dateFrom && date <= dateTo)
                    {
                        yield return posting;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a missing file so callers can fall back to an empty row set.
        /// </summary>
        private static DataTable ReadTable(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }

            var data = new DataSet();
            // ReadSchema applies a schema inside the file, so column types come from the file
            // itself.
            data.ReadXml(file, XmlReadMode.ReadSchema);
            // Only the first table of the file is used.
            return data.Tables.Count > 0 ? data.Tables[0] : null;
        }

        internal static IEnumerable<DataRow> StoredPeriods()
        {
            // Ordered by start date, then HiLoKey, so periods with the same start are listed by
            // key.
            return AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderBy(row => (int)row["DateFrom"]).ThenBy(row => (int)row["HiLoKey"]);
        }

        private static decimal Amount(object value)
        {
            // Null, non-text or unparseable amounts count as 0.
            return decimal.TryParse(value as string, NumberStyles.Number, AmountCulture, out decimal amount) ? amount : 0m;
        }

        private static string ContextId(DataRow period)
        {
            // e.g. "P20230101_20231231"; the dates make it unique per period.
            return "P" + period["DateFrom"] + "_" + period["DateTo"];
        }

        internal static string Text(int date)
        {
            // 20230105 → day 05, month 01, year 2023 → "05.01.2023".
            return (date % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 10000).ToString("D4", CultureInfo.InvariantCulture);
        }

        private static string IsoDate(int date)
        {
            // 20230105 → "2023-01-05", the form the XBRL period dates take.
            return (date / 10000).ToString("D4", CultureInfo.InvariantCulture) + "-" + (date / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "-" + (date % 100).ToString("D2", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Immutable description of one position: a posting belongs to it when its account lies in
        /// From..To (both ends included), and Sign turns credit minus debit into the shown amount.
        /// </summary>
        internal sealed class Position
        {
            public Position(string element, string text, int from, int to, int sign)
            {
                Element = element;
                Text = text;
                From = from;
                To = to;
                Sign = sign;
            }

            public string Element { get; }
            public string Text { get; }
            public int From { get; }
            public int To { get; }
            public int Sign { get; }
        }
    }
}
