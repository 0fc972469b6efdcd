/*
 * Keeps the dialog data and produces the output of a wizard that sends annual figures as an XBRL
 * file. InitValues takes the newest case, and GetValuesForWizardPages builds the dialog DataSet:
 * periods, send data, group, office and last upload, read from the case store's settings with the
 * "Zgv." prefix. The Save methods write these values back. CreateHtmlFile lets XbrlExportService
 * write the instance and data view for the chosen period and earlier years, then copies both into
 * the output folder and remembers the XML, which CheckXmlOnError reads. The fields fall, current
 * and lastXml carry state between these calls, and tables are addressed by position (0 periods, 1
 * send data, 2 group, 3 office).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The Zgv wizard: the annual figures of the chosen periods as an XBRL file for a rating group's data centre, with
    /// a data view (HTML) of the same values; the figures are those of the XBRL export (XbrlExportService). The dialog
    /// data (company and group data of the case, the office data) are kept in the case store's settings, the office
    /// data for all cases. Table layout: see IWizardZgvService.
    /// </summary>
    [Service(typeof(IWizardZgvService))]
    public class WizardZgvService : IWizardZgvService
    {
        /// <summary>
        /// Office keys carry no case number, so all cases share them, while CaseKey includes the
        /// case number.
        /// </summary>
        internal const string OfficeKey = "Zgv.Kanzlei.";
        private const int StatusFactor = 100;

        private DataRow fall;
        private DataSet current;
        private string lastXml;

        /// <summary>
        /// Case 12 gives "Zgv.12."; without a case, for example before InitValues, the keys use
        /// "Zgv.0.".
        /// </summary>
        private string CaseKey => "Zgv." + (this.fall == null ? "0" : Convert.ToString(this.fall["Fallnummer"], CultureInfo.InvariantCulture)) + ".";

        /// <summary>Takes the current case (the newest of the case store).</summary>
        public void InitValues()
        {
            this.fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
            // After this, GetFibuBeraterMdtVersion returns empty and CheckXmlOnError fails until
            // the dialog data are built and a file is written again.
            this.current = null;
            this.lastXml = null;
        }

        public DataSet GetValuesForWizardPages()
        {
            Dictionary<string, string> stored = Settings();
            // A missing key reads as an empty string.
            string Stored(string key) => stored.TryGetValue(key, out string value) ? value : string.Empty;

            var data = new DataSet("Zgv");
            DataTable periods = data.Tables.Add("Zeitraeume");
            periods.Columns.Add("Auswahl", typeof(int));
            periods.Columns.Add("Text", typeof(string));
            periods.Columns.Add("DateFrom", typeof(int));
            periods.Columns.Add("DateTo", typeof(int));
            periods.Columns.Add("HiLoKey", typeof(int));
            DataTable send = data.Tables.Add("Sendedaten");
            send.Columns.Add("Zeitraum", typeof(int));
            send.Columns.Add("Vorjahre", typeof(int));
            send.Columns.Add("Klient", typeof(string));
            send.Columns.Add("Strasse", typeof(string));
            send.Columns.Add("Firmenname", typeof(string));
            send.Columns.Add("Ort", typeof(string));
            send.Columns.Add("Plz", typeof(string));
            send.Columns.Add("Datenansicht", typeof(string));
            send.Columns.Add("XbrlDatei", typeof(string));
            send.Columns.Add("Kanzleidaten", typeof(int));
            // Without a stored company name, the client name of the case is shown in its place.
            string klient = this.fall?["KlientName"] as string ?? string.Empty;
            string firma = Stored(CaseKey + "Firmenname");
            // The values follow the column order above. Zeitraum -1 means no period is chosen
            // until UpdatePeriods proposes one, and Kanzleidaten falls back to DatenHolen when
            // nothing numeric is stored.
            send.Rows.Add(-1, 0, klient, Stored(CaseKey + "Strasse"), firma.Length > 0 ? firma : klient, Stored(CaseKey + "Ort"), Stored(CaseKey + "Plz"),
                string.Empty, string.Empty, int.TryParse(Stored(CaseKey + "Kanzleidaten"), out int select) ? select : (int)KanzleiDatenSelect.DatenHolen);
            DataTable group = data.Tables.Add("Verbund");
            group.Columns.Add(DbTabelConstants.MdtZgvColNames[1], typeof(string));
            group.Columns.Add(DbTabelConstants.MdtZgvColNames[2], typeof(short));
            group.Rows.Add(Stored(CaseKey + DbTabelConstants.MdtZgvColNames[1]), short.TryParse(Stored(CaseKey + DbTabelConstants.MdtZgvColNames[2]), out short verbund) ? verbund : (short)0);
            DataTable office = data.Tables.Add("Kanzlei");
            foreach (string column in DbTabelConstants.MdtAllgZgvColNames)
            {
                office.Columns.Add(column, typeof(string));
            }
            // One row in the order of MdtAllgZgvColNames, so column i matches the same key in
            // SaveDlgDbDaten and UpdateKanzleiDaten.
            office.Rows.Add(DbTabelConstants.MdtAllgZgvColNames.Select(column => (object)Stored(OfficeKey + column)).ToArray());
            // the last upload of the case (SaveSendeDaten)
            DataTable sent = data.Tables.Add("LetzterVersand");
            foreach (string column in new[] { "DateFrom", "DateTo", "XbrlDatei", "Verbund", "Mitgliedsnummer", "Zeitpunkt" })
            {
                sent.Columns.Add(column, typeof(string));
            }
            // SaveSendeDaten stores six parts. A row is added only when exactly six come back, so
            // an empty setting, which splits into one part, leaves the table empty.
            string[] upload = Stored(CaseKey + "Upload").Split(new[] { Constants.cDELIMITER }, StringSplitOptions.None);
            if (upload.Length == sent.Columns.Count)
            {
                sent.Rows.Add(upload);
            }
            // UpdatePeriods fills table 0 and sets the proposal in table 1, so both tables must
            // already exist at this point.
            UpdatePeriods(data);
            this.current = data;
            return data;
        }

        /// <summary>Reads the periods of the case store anew into table 0, newest first (after the accounting data was fetched).</summary>
        public void UpdatePeriods(DataSet dataSet)
        {
            // A null or table-less DataSet is left unchanged.
            DataTable periods = dataSet?.Tables.Count > 0 ? dataSet.Tables[0] : null;
            if (periods == null)
            {
                return;
            }

            periods.Rows.Clear();
            // Newest end date first, with ties ordered by HiLoKey ascending. For example, 20230101
            // and 20231231 give "01.01.2023 - 31.12.2023" followed by the name, and no row starts
            // as chosen.
            foreach (DataRow row in AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderByDescending(row => (int)row["DateTo"]).ThenBy(row => (int)row["HiLoKey"]))
            {
                periods.Rows.Add(0, Text((int)row["DateFrom"]) + " - " + Text((int)row["DateTo"]) + "  " + row["Bezeichnung"], row["DateFrom"], row["DateTo"], row["HiLoKey"]);
            }
            // The first, newest period is proposed, or -1 when there are none; this overwrites any
            // earlier choice.
            if (dataSet.Tables.Count > 1 && dataSet.Tables[1].Rows.Count > 0)
            {
                // the newest period is proposed
                dataSet.Tables[1].Rows[0][0] = periods.Rows.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>"advisor|client|version": the office's advisor number (table 3), the case's client, this program's version.</summary>
        public string GetFibuBeraterMdtVersion()
        {
            // current exists only after GetValuesForWizardPages, and the advisor number is the
            // office table's first column.
            DataTable office = this.current?.Tables.Count > 3 ? this.current.Tables[3] : null;
            string berater = office != null && office.Rows.Count > 0 ? office.Rows[0][0] as string : null;
            if (this.fall == null || string.IsNullOrWhiteSpace(berater))
            {
                return string.Empty;
            }

            // An advisor " 4711 " with Mandant 20 gives "4711|20|" followed by the assembly
            // version.
            return berater.Trim() + "|" + Convert.ToString(this.fall["Mandant"], CultureInfo.InvariantCulture) + "|" + typeof(WizardZgvService).Assembly.GetName().Version;
        }

        /// <summary>Keeps what was sent last for the case: period, file, group and member number.</summary>
        public bool SaveSendeDaten(int dateFrom, int dateTo, string xmlName, string verbundName, string verbundMitglieds)
        {
            // Six parts in the order read back by GetValuesForWizardPages; the last is the local
            // time in sortable form, such as "2023-05-01T14:30:00".
            return Save(new Dictionary<string, string>
            {
                { CaseKey + "Upload", string.Join(Constants.cDELIMITER, dateFrom.ToString(CultureInfo.InvariantCulture), dateTo.ToString(CultureInfo.InvariantCulture), xmlName, verbundName, verbundMitglieds, DateTime.Now.ToString("s", CultureInfo.InvariantCulture)) },
            });
        }

        /// <summary>Keeps the dialog data: company and group data for the case, the office data for all cases.</summary>
        public bool SaveDlgDbDaten(DataSet dataSet)
        {
            // Every one of the first four tables needs a row; otherwise nothing is saved and the
            // result is false.
            if (dataSet == null || dataSet.Tables.Count < 4 || dataSet.Tables[1].Rows.Count == 0 || dataSet.Tables[2].Rows.Count == 0 || dataSet.Tables[3].Rows.Count == 0)
            {
                return false;
            }

            // The indexes follow the columns of GetValuesForWizardPages: 3 street, 4 company, 5
            // town, 6 postcode, 9 office choice. The client (2) is not saved because it comes from
            // the case.
            DataRow send = dataSet.Tables[1].Rows[0], group = dataSet.Tables[2].Rows[0], office = dataSet.Tables[3].Rows[0];
            var values = new Dictionary<string, string>
            {
                { CaseKey + "Strasse", send[3] as string },
                { CaseKey + "Firmenname", send[4] as string },
                { CaseKey + "Ort", send[5] as string },
                { CaseKey + "Plz", send[6] as string },
                { CaseKey + "Kanzleidaten", Convert.ToString(send[9], CultureInfo.InvariantCulture) },
                { CaseKey + DbTabelConstants.MdtZgvColNames[1], group[0] as string },
                { CaseKey + DbTabelConstants.MdtZgvColNames[2], Convert.ToString(group[1], CultureInfo.InvariantCulture) },
            };
            // Office data are written only when BetreuerDaten is chosen; with any other choice,
            // the stored office values stay as they are.
            if ((int)send[9] == (int)KanzleiDatenSelect.BetreuerDaten)
            {
                for (int i = 0; i < DbTabelConstants.MdtAllgZgvColNames.Length; i++)
                {
                    values.Add(OfficeKey + DbTabelConstants.MdtAllgZgvColNames[i], office[i] as string);
                }
            }
            return Save(values);
        }

        /// <summary>0 when the XBRL file written last is there and well formed; 228 when not.</summary>
        public int CheckXmlOnError()
        {
            // lastXml is set only by a successful CreateHtmlFile, so a missing or deleted file
            // gives 228.
            if (this.lastXml == null || !File.Exists(this.lastXml))
            {
                return 228;
            }

            try
            {
                // The whole file is read only to check that it is well formed. DTDs are prohibited
                // and no resolver is set, so a file with a DTD ends in XmlException and gives 228.
                using (XmlReader reader = XmlReader.Create(this.lastXml, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    while (reader.Read())
                    {
                    }
                }
                return 0;
            }
            catch (XmlException)
            {
                return 228;
            }
        }

        /// <summary>Takes the office data kept last (table 3).</summary>
        public void UpdateKanzleiDaten(DataSet dataSet)
        {
            DataTable office = dataSet?.Tables.Count > 3 ? dataSet.Tables[3] : null;
            if (office == null || office.Rows.Count == 0)
            {
                return;
            }

            Dictionary<string, string> stored = Settings();
            // The loop stops at the shorter of the key list and the column count. Keys without a
            // setting blank their cell, which replaces what was typed before.
            for (int i = 0; i < DbTabelConstants.MdtAllgZgvColNames.Length && i < office.Columns.Count; i++)
            {
                office.Rows[0][i] = stored.TryGetValue(OfficeKey + DbTabelConstants.MdtAllgZgvColNames[i], out string value) ? value : string.Empty;
            }
        }

        /// <summary>
        /// Writes the XBRL file and the data view of the chosen period (table 1 [0]) and the years before into the
        /// analysis' output folder (Ausgabe\Zgv), marks those periods in table 0 and puts the view [7] and the file [8]
        /// into table 1. 0: written; -1: no period chosen, or nothing could be written (fileErrorName the cause).
        /// </summary>
        public int CreateHtmlFile(DataSet dataSet, out string fileErrorName)
        {
            fileErrorName = string.Empty;
            // Tables 0 to 2 and a send row are needed.
            DataRow send = dataSet?.Tables.Count > 2 && dataSet.Tables[1].Rows.Count > 0 ? dataSet.Tables[1].Rows[0] : null;
            if (send == null)
            {
                return -1;
            }

            // the chosen period and the years before it (same dates one year earlier each, same status)
            DataTable periods = dataSet.Tables[0];
            // Column 0 of the send row is a row index into table 0, where -1 means no period is
            // chosen.
            int index = (int)send[0];
            if (index < 0 || index >= periods.Rows.Count)
            {
                return -1;
            }
            DataRow newest = periods.Rows[index];
            // The status is the low 16 bits of HiLoKey divided by 100. Keys 305 and 399 both give
            // 3 and count as the same status.
            int status = ((int)newest[4] & 0xFFFF) / StatusFactor;

            // the figures and the instance are the XBRL export's, of just these periods
            var export = new XbrlExportService();
            export.InitValues();
            DataSet xbrl = export.GetValuesForWizardPages();
            xbrl.Tables[0].Rows.Clear();
            // Column 1 holds the number of earlier years. Subtracting 10000 from a yyyymmdd date
            // moves it back one year, so 20230101–20231231 with 2 also looks for 2022 and 2021. A
            // year without a period of the same status is skipped, and a date such as 20240229
            // finds none.
            for (int year = 0; year <= (int)send[1]; year++)
            {
                int from = (int)newest[2] - year * 10000, to = (int)newest[3] - year * 10000;
                DataRow period = periods.Rows.Cast<DataRow>().FirstOrDefault(row => (int)row[2] == from && (int)row[3] == to && ((int)row[4] & 0xFFFF) / StatusFactor == status);
                if (period != null)
                {
                    xbrl.Tables[0].Rows.Add(Text(from), Text(to), string.Empty, from, to, period[4]);
                }
            }
            // The column positions here must match the export's settings table. Column 3 gets the
            // company name, or the client when that is empty.
            DataRow settings = xbrl.Tables[1].Rows[0];
            settings[0] = status;
            settings[1] = send[1];
            settings[3] = string.IsNullOrEmpty(send[4] as string) ? send[2] : send[4];
            // Any non-zero result from the export ends here with -1 and the export's error text.
            if (export.CreateHtmlFile(xbrl, out fileErrorName) != 0)
            {
                return -1;
            }

            // After the export, these columns hold the paths of the temporary instance and view,
            // which the finally block always deletes.
            string instance = (string)settings[5], view = (string)settings[2];
            try
            {
                // Start and end dates of every XBRL period in the instance, as "start|end"; a
                // period without these elements gives empty parts and matches no row.
                var written = new HashSet<string>(XDocument.Load(instance).Descendants(XName.Get("period", "http://www.xbrl.org/2003/instance"))
                    .Select(period => (string)period.Element(XName.Get("startDate", "http://www.xbrl.org/2003/instance")) + "|" + (string)period.Element(XName.Get("endDate", "http://www.xbrl.org/2003/instance"))));
                foreach (DataRow period in dataSet.Tables[0].Rows)
                {
                    // A period is marked 1 only when it has the same status and its ISO dates,
                    // such as "2023-01-01|2023-12-31", appear in the instance; all other periods
                    // get 0.
                    bool chosen = ((int)period[4] & 0xFFFF) / StatusFactor == status && written.Contains(IsoDate((int)period[2]) + "|" + IsoDate((int)period[3]));
                    period[0] = chosen ? 1 : 0;
                }

                string output = Path.Combine(AnseCaseStore.DataPath, "Ausgabe", "Zgv");
                Directory.CreateDirectory(output);
                string member = dataSet.Tables[2].Rows.Count > 0 ? dataSet.Tables[2].Rows[0][0] as string : null;
                // A first group value "AB-12" and end date 20231231 give "Zgv_AB12_20231231";
                // without that value the name uses "0".
                string name = "Zgv_" + (string.IsNullOrEmpty(member) ? "0" : string.Concat(member.Where(char.IsLetterOrDigit))) + "_" + newest[3];
                string xml = Path.Combine(output, name + ".xml"), html = Path.Combine(output, name + ".html");
                // Files of the same name are overwritten. The send row and lastXml change only
                // after both copies succeed.
                File.Copy(instance, xml, true);
                File.Copy(view, html, true);
                send[7] = html;
                send[8] = xml;
                this.lastXml = xml;
                return 0;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException)
            {
                // Only I/O, access and XML errors are caught and their message returned; other
                // exceptions propagate, and the temporary files are still deleted first.
                fileErrorName = ex.Message;
                return -1;
            }
            finally
            {
                File.Delete(instance);
                File.Delete(view);
            }
        }

        private static Dictionary<string, string> Settings()
        {
            // Only keys starting with "Zgv." are read, and a null value reads as an empty string.
            return AnseCaseStore.Read().Tables["Einstellungen"].Rows.Cast<DataRow>()
                .Where(row => ((string)row["Schluessel"]).StartsWith("Zgv.", StringComparison.Ordinal))
                .ToDictionary(row => (string)row["Schluessel"], row => row["Wert"] as string ?? string.Empty);
        }

        private static bool Save(IDictionary<string, string> values)
        {
            try
            {
                AnseCaseStore.Change(data =>
                {
                    DataTable table = data.Tables["Einstellungen"];
                    foreach (KeyValuePair<string, string> value in values)
                    {
                        // A key without a row gets a new row with the key as its first column;
                        // existing rows get their value replaced.
                        DataRow row = table.Rows.Find(value.Key) ?? table.Rows.Add(value.Key);
                        row["Wert"] = value.Value ?? string.Empty;
                    }
                    return true;
                });
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // I/O and access errors give false; other exceptions propagate.
                return false;
            }
        }

        private static string Text(int date)
        {
            // A yyyymmdd number becomes day.month.year; for example, 20231231 gives "31.12.2023".
            return (date % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "." + (date / 10000).ToString("D4", CultureInfo.InvariantCulture);
        }

        private static string IsoDate(int date)
        {
            // For example, 20231231 gives "2023-12-31", the form compared with the instance's
            // period dates.
            return (date / 10000).ToString("D4", CultureInfo.InvariantCulture) + "-" + (date / 100 % 100).ToString("D2", CultureInfo.InvariantCulture) + "-" + (date % 100).ToString("D2", CultureInfo.InvariantCulture);
        }
    }
}
