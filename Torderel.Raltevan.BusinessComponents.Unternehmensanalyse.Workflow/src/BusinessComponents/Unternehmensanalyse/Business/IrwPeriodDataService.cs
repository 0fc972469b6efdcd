/*
 * Reads fiscal years and their postings from a configured folder of XML files and offers them as
 * period data. It also compares each year's newest file write time with the timestamp stored on
 * its period, and takes listed years over into the case store's Zeitraeume table. IrwDataPath,
 * ReadTable and ToDate are shared by all of these paths. ReadYears yields lazily, so the files are
 * read only when the result lists are built. ResultsToWin and Refresh write through
 * AnseCaseStore.Change, while Periods calls AnseCaseStore.Read for each lookup.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The fiscal years of the client's accounting (IRW), read from its data folder (appSettings
    /// "Torderel.Raltevan.Unternehmensanalyse.IrwDataPath": Wirtschaftsjahre.xml with Wj, Beginn, Ende and per year
    /// &lt;Wj&gt;/Buchungen.xml, whose last Belegdatum is the date booked up to), and their take-over as periods
    /// (status 1, actual values) into the case store.
    /// </summary>
    [Service(typeof(IIrwPeriodDataService))]
    public class IrwPeriodDataService : IIrwPeriodDataService
    {
        public const string IrwDataPathSetting = "Torderel.Raltevan.Unternehmensanalyse.IrwDataPath";
        /// <summary>
        /// Status part of a HiLoKey: the low 16 bits divided by 100, so a low part of 105 is status
        /// 1 (see IsActual).
        /// </summary>
        private const int StatusActual = 1;

        public RaltevanServiceResultValueBase<IList<IIrwPeriodData>> GetDatas()
        {
            return new RaltevanServiceResultValueBase<IList<IIrwPeriodData>>(ReadYears().ToList());
        }

        public RaltevanServiceResultValueBase<IList<IIrwPeriodData>> GetDatasWithLimits(IList<int> wjBeginnList)
        {
            // A null list matches no year and gives an empty list; years are matched by DateFrom
            // in yyyyMMdd form, e.g. 20230101.
            return new RaltevanServiceResultValueBase<IList<IIrwPeriodData>>(ReadYears().Where(year => wjBeginnList != null && wjBeginnList.Contains(year.DateFrom)).ToList());
        }

        /// <summary>
        /// Each &lt;IndexLfd&gt; year (WjBeginn, WjEndeMax, IrwTimestamp) becomes an actual period of the case store: the
        /// period taken over from the accounting before for that fiscal year is refreshed (its end moves to the date
        /// booked up to, its timestamp to the accounting's), a new one gets the next free version. The years that
        /// could not be taken are written to a protocol file whose location is returned; empty when all were taken.
        /// </summary>
        public string ResultsToWin(string xml, int dialog, int limitDateFrom, int profitTransfer)
        {
            // Null or empty input takes nothing over and writes no protocol.
            if (string.IsNullOrEmpty(xml))
            {
                return string.Empty;
            }

            var periods = new AllPeriodReadService();
            var notTaken = new List<string>();
            // Parsing starts at the second '<' of the text, so whatever comes before it, such as a
            // leading declaration, is dropped; every IndexLfd element anywhere in the document is
            // one year.
            foreach (XElement year in XDocument.Parse(xml.Substring(xml.IndexOf('<', 1))).Descendants("IndexLfd"))
            {
                // A missing or non-numeric value becomes 0 through ToInt.
                int dateFrom = ToInt(year.Element("WjBeginn"));
                int dateTo = ToInt(year.Element("WjEndeMax"));
                string timestamp = year.Element("IrwTimestamp")?.Value.Trim() ?? string.Empty;
                // Key for version 1 of the actual status; it is only checked for 0 below and
                // handed to GetNextFreeVersionnumber.
                int key = periods.GetHiLoKeyFromDateAndStatus(dateFrom, dateTo, StatusActual, 1);
                // A period counts as taken from the accounting when it has the same start, actual
                // status and any IrwTimestamp; its end date is not compared, because Refresh moves
                // it.
                DataRow taken = Periods().FirstOrDefault(row => (int)row["DateFrom"] == dateFrom && IsActual(row) && !row.IsNull("IrwTimestamp"));
                if (taken != null)
                {
                    // A failed refresh is listed in the protocol; either way no new period is
                    // created for this year.
                    if (!Refresh((int)taken["Id"], dateTo, timestamp))
                    {
                        notTaken.Add(dateFrom + " - " + dateTo);
                    }
                    continue;
                }
                // An actual period with the same dates but no IrwTimestamp is left untouched and
                // not listed, so the year is neither duplicated nor reported.
                bool known = Periods().Any(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && IsActual(row));
                if (known)
                {
                    continue;
                }
                int version = periods.GetNextFreeVersionnumber(dateFrom, dateTo, key);
                // The name comes from the start year: 20230101 / 10000 = 2023 gives "WJ 2023".
                string name = "WJ " + (dateFrom / 10000).ToString(CultureInfo.InvariantCulture);
                int hiLoKey = periods.GetHiLoKeyFromDateAndStatus(dateFrom, dateTo, StatusActual, version);
                // The year is listed as not taken when the key is 0, when no free version exists
                // (0), or when the creation returns anything other than 0; short-circuiting means
                // nothing is created in the first two cases.
                if (key == 0 || version == 0 || periods.CreatePeriodInWinPart(dateFrom, dateTo, hiLoKey, 0, name, dialog) != 0)
                {
                    notTaken.Add(dateFrom + " - " + dateTo);
                    continue;
                }
                // The created row is found again by its dates and hiLoKey so the timestamp can be
                // stored; First throws if the creation added no such row to Zeitraeume.
                AnseCaseStore.Change(data =>
                {
                    DataRow created = data.Tables["Zeitraeume"].Rows.Cast<DataRow>()
                        .First(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["HiLoKey"] == hiLoKey);
                    created["IrwTimestamp"] = timestamp;
                    return 0;
                });
            }
            if (notTaken.Count == 0)
            {
                return string.Empty;
            }

            // The protocol always goes to the same file name in the store's data folder, replacing
            // the previous one; each entry is "dateFrom - dateTo", e.g. 20230101 - 20231231.
            string protocol = Path.Combine(AnseCaseStore.DataPath, "IrwUebernahme.htm");
            File.WriteAllText(protocol, "<html><body><p>Nicht übernommene Wirtschaftsjahre:</p><p>" + string.Join("<br/>", notTaken) + "</p></body></html>");
            return protocol;
        }

        /// <summary>
        /// The accounting's timestamp of each fiscal year beginning from dateFrom to dateTo (the last change of the year's
        /// data) against the period taken over for it: current (1) when that period was taken with this timestamp, else 0.
        /// </summary>
        public string CheckTimestamps(int dateFrom, int dateTo)
        {
            // Without a configured folder or a Wirtschaftsjahre.xml, the loop runs over no rows
            // and the result is empty.
            string path = IrwDataPath;
            DataTable years = path == null ? null : ReadTable(Path.Combine(path, "Wirtschaftsjahre.xml"));
            var states = new List<string>();
            foreach (DataRow year in years?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                int begin = ToDate((string)year["Beginn"]);
                string folder = Path.Combine(path, (string)year["Wj"]);
                // Only years that start within dateFrom..dateTo (both inclusive) and have an
                // existing folder are reported; a Beginn that does not parse gives 0 and falls
                // outside any range starting above 0.
                if (begin < dateFrom || begin > dateTo || !Directory.Exists(folder))
                {
                    continue;
                }
                // The newest UTC write time of the folder's files, down to 100-ns ticks; an empty
                // folder gives DateTime.MinValue, formatted as 00010101000000 followed by seven
                // zeros.
                string timestamp = Directory.GetFiles(folder).Select(File.GetLastWriteTimeUtc).DefaultIfEmpty().Max().ToString("yyyyMMddHHmmssfffffff", CultureInfo.InvariantCulture);
                // The year is current only when the stored IrwTimestamp ends with ';' followed by
                // exactly this formatted time, so any later file write makes it out of date.
                bool current = Periods().Any(period => (int)period["DateFrom"] == begin && IsActual(period) && (period["IrwTimestamp"] as string ?? string.Empty).EndsWith(";" + timestamp, StringComparison.Ordinal));
                // One entry per year as "begin,current,1,timestamp", e.g. 20230101,0,1,<time>; the
                // entries are joined by ';'.
                states.Add(string.Join(",", begin.ToString(CultureInfo.InvariantCulture), current ? "1" : "0", "1", timestamp));
            }
            return string.Join(";", states);
        }

        private static bool IsActual(DataRow period)
        {
            // Status is kept in hundreds in the low 16 bits: a low part of 105 gives 105 / 100 = 1
            // (actual), and 205 gives 2.
            return ((int)period["HiLoKey"] & 0xFFFF) / 100 == StatusActual;
        }

        /// <summary>The period ends at the date booked up to and shows the timestamp; false when another period of those dates and key exists.</summary>
        private static bool Refresh(int id, int dateTo, string timestamp)
        {
            // The check and both writes run in a single Change callback, and its result is
            // returned.
            return AnseCaseStore.Change(data =>
            {
                DataTable table = data.Tables["Zeitraeume"];
                // Found by primary key; the id comes from a row read just before.
                DataRow period = table.Rows.Find(id);
                int dateFrom = (int)period["DateFrom"];
                int hiLoKey = (int)period["HiLoKey"];
                // Fails when the new end is not after the start, or when another row already has
                // the same start, the new end and the same HiLoKey, so no two periods coincide.
                if (dateTo <= dateFrom || table.Rows.Cast<DataRow>().Any(row => row != period && (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["HiLoKey"] == hiLoKey))
                {
                    return false;
                }
                period["DateTo"] = dateTo;
                period["IrwTimestamp"] = timestamp;
                return true;
            });
        }

        private static IEnumerable<DataRow> Periods()
        {
            // Each call reads the store again, so every lookup sees what AnseCaseStore.Read
            // returns at that moment.
            return AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>();
        }

        private static int ToInt(XElement element)
        {
            // A missing element or non-integer text gives 0.
            return element != null && int.TryParse(element.Value.Trim(), out int value) ? value : 0;
        }

        /// <summary>The client's IRW data folder; null when none is set.</summary>
        internal static string IrwDataPath
        {
            get
            {
                string path = ConfigurationManager.AppSettings[IrwDataPathSetting];
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }
                // A relative setting is resolved against the application's base directory, not the
                // current directory.
                return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
        }

        /// <summary>The table of the file (e.g. Kontoblatt.xml) of each fiscal year of the IRW data.</summary>
        internal static IEnumerable<DataTable> ReadIrwTables(string fileName)
        {
            // The files are read lazily as the caller enumerates; years without that file are
            // skipped, and a missing setting or Wirtschaftsjahre.xml yields nothing.
            string path = IrwDataPath;
            DataTable years = path == null ? null : ReadTable(Path.Combine(path, "Wirtschaftsjahre.xml"));
            if (years == null)
            {
                yield break;
            }
            foreach (DataRow row in years.Rows)
            {
                DataTable table = ReadTable(Path.Combine(path, (string)row["Wj"], fileName));
                if (table != null)
                {
                    yield return table;
                }
            }
        }

        private static IEnumerable<IIrwPeriodData> ReadYears()
        {
            string path = IrwDataPath;
            if (path == null)
            {
                yield break;
            }
            DataTable years = ReadTable(Path.Combine(path, "Wirtschaftsjahre.xml"));
            if (years == null)
            {
                yield break;
            }

            foreach (DataRow row in years.Rows)
            {
                // Wj names the year's subfolder.
                string wj = (string)row["Wj"];
                DataTable postings = ReadTable(Path.Combine(path, wj, "Buchungen.xml"));
                // Date booked up to: the latest Belegdatum of the postings, or 0 when the file is
                // missing or has no rows; dates that do not parse count as 0.
                int bookedUpTo = postings == null ? 0 : postings.Rows.Cast<DataRow>().Select(posting => ToDate((string)posting["Belegdatum"])).DefaultIfEmpty(0).Max();
                // First non-empty Waehrung of the postings; EUR is used below when there is none.
                string currency = postings?.Rows.Cast<DataRow>().Select(posting => posting["Waehrung"] as string).FirstOrDefault(text => !string.IsNullOrEmpty(text));
                int dateTo = ToDate((string)row["Ende"]);
                // The single area ends at the date booked up to but never after the year's end:
                // Ende 2023-12-31 with a last Belegdatum of 2023-09-30 gives 20230930, and no
                // postings give 0.
                yield return new IrwPeriodData
                {
                    DateFrom = ToDate((string)row["Beginn"]),
                    DateTo = dateTo,
                    AnzahlBereiche = 1,
                    ListBereichsDaten = new List<IIrwPeriodDataImBereich> { new IrwPeriodDataImBereich { BereichsId = 1, BereichMaxDate = Math.Min(bookedUpTo, dateTo) } },
                    Currency = currency ?? "EUR",
                    Enabled = true,
                    Actuality = -2,
                };
            }
        }

        internal static DataTable ReadTable(string file)
        {
            // A missing file gives null, which every caller treats as no data.
            if (!File.Exists(file))
            {
                return null;
            }
            var data = new DataSet();
            // ReadSchema uses a schema inline in the file; only the first table is returned, or
            // null when there is none.
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables.Count > 0 ? data.Tables[0] : null;
        }

        /// <summary>"yyyy-MM-dd" as yyyyMMdd.</summary>
        private static int ToDate(string text)
        {
            // Only exact yyyy-MM-dd parses: 2023-09-30 becomes 2023*10000 + 9*100 + 30 = 20230930;
            // any other text, including null, gives 0.
            return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date.Year * 10000 + date.Month * 100 + date.Day : 0;
        }

        /// <summary>
        /// Data holder for one year; properties that ReadYears does not set keep their default 0.
        /// </summary>
        private sealed class IrwPeriodData : IIrwPeriodData
        {
            public int AnzahlBereiche { get; set; }
            public int RechnungslegungszweckFest { get; set; }
            public IList<IIrwPeriodDataImBereich> ListBereichsDaten { get; set; }
            public int DateTo { get; set; }
            public int DateFrom { get; set; }
            public int Actuality { get; set; }
            public string Currency { get; set; }
            public int JaBearbForm { get; set; }
            public int WjBegChanged { get; set; }
            public int GesellschafterAttributBucher { get; set; }
            public bool Enabled { get; set; }
        }

        private sealed class IrwPeriodDataImBereich : IIrwPeriodDataImBereich
        {
            public int BereichMaxDate { get; set; }
            public int BereichsId { get; set; }
            public int Rechnungslegungszweck { get; set; }
            public int BereichAbwIntegriertDate { get; set; }
        }
    }
}
