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
        private const int StatusActual = 1;

        public RaltevanServiceResultValueBase<IList<IIrwPeriodData>> GetDatas()
        {
            return new RaltevanServiceResultValueBase<IList<IIrwPeriodData>>(ReadYears().ToList());
        }

        public RaltevanServiceResultValueBase<IList<IIrwPeriodData>> GetDatasWithLimits(IList<int> wjBeginnList)
        {
            return new RaltevanServiceResultValueBase<IList<IIrwPeriodData>>(ReadYears().Where(year => wjBeginnList != null && wjBeginnList.Contains(year.DateFrom)).ToList());
        }

        /// <summary>
        /// Each &lt;IndexLfd&gt; year (WjBeginn, WjEndeMax) becomes an actual period of the case store: a known one is
        /// kept (refreshed), a new one gets the next free version. The years that could not be taken are written to a
        /// protocol file whose location is returned; empty when all were taken.
        /// </summary>
        public string ResultsToWin(string xml, int dialog, int limitDateFrom, int profitTransfer)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return string.Empty;
            }

            var periods = new AllPeriodReadService();
            var notTaken = new List<string>();
            foreach (XElement year in XDocument.Parse(xml.Substring(xml.IndexOf('<', 1))).Descendants("IndexLfd"))
            {
                int dateFrom = ToInt(year.Element("WjBeginn"));
                int dateTo = ToInt(year.Element("WjEndeMax"));
                int key = periods.GetHiLoKeyFromDateAndStatus(dateFrom, dateTo, StatusActual, 1);
                bool known = Periods().Any(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && ((int)row["HiLoKey"] & 0xFFFF) / 100 == StatusActual);
                if (known)
                {
                    continue;
                }
                int version = periods.GetNextFreeVersionnumber(dateFrom, dateTo, key);
                string name = "WJ " + (dateFrom / 10000).ToString(CultureInfo.InvariantCulture);
                if (key == 0 || version == 0 || periods.CreatePeriodInWinPart(dateFrom, dateTo, periods.GetHiLoKeyFromDateAndStatus(dateFrom, dateTo, StatusActual, version), 0, name, dialog) != 0)
                {
                    notTaken.Add(dateFrom + " - " + dateTo);
                }
            }
            if (notTaken.Count == 0)
            {
                return string.Empty;
            }

            string protocol = Path.Combine(AnseCaseStore.DataPath, "IrwUebernahme.htm");
            File.WriteAllText(protocol, "<html><body><p>Nicht übernommene Wirtschaftsjahre:</p><p>" + string.Join("<br/>", notTaken) + "</p></body></html>");
            return protocol;
        }

        private static IEnumerable<DataRow> Periods()
        {
            return AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>();
        }

        private static int ToInt(XElement element)
        {
            return element != null && int.TryParse(element.Value.Trim(), out int value) ? value : 0;
        }

        private static IEnumerable<IIrwPeriodData> ReadYears()
        {
            string path = ConfigurationManager.AppSettings[IrwDataPathSetting];
            if (string.IsNullOrEmpty(path))
            {
                yield break;
            }
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
            DataTable years = ReadTable(Path.Combine(path, "Wirtschaftsjahre.xml"));
            if (years == null)
            {
                yield break;
            }

            foreach (DataRow row in years.Rows)
            {
                string wj = (string)row["Wj"];
                DataTable postings = ReadTable(Path.Combine(path, wj, "Buchungen.xml"));
                int bookedUpTo = postings == null ? 0 : postings.Rows.Cast<DataRow>().Select(posting => ToDate((string)posting["Belegdatum"])).DefaultIfEmpty(0).Max();
                string currency = postings?.Rows.Cast<DataRow>().Select(posting => posting["Waehrung"] as string).FirstOrDefault(text => !string.IsNullOrEmpty(text));
                int dateTo = ToDate((string)row["Ende"]);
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

        private static DataTable ReadTable(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            var data = new DataSet();
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables.Count > 0 ? data.Tables[0] : null;
        }

        /// <summary>"yyyy-MM-dd" as yyyyMMdd.</summary>
        private static int ToDate(string text)
        {
            return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date.Year * 10000 + date.Month * 100 + date.Day : 0;
        }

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
