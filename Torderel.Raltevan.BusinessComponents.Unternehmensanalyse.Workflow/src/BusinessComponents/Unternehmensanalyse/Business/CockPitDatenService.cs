/*
 * GetDatas reads the case store's Zeitraeume, lists the plan periods, keys each actual period by
 * DateFrom and runs Calculate, which sums every year's postings (Sum, fed by Postings) and then
 * derives its KPIs (Kennzahlen) against the year handled before it. The years are inserted in
 * ascending DateFrom order, and Calculate and the company size take them in the order DictOfWJData
 * enumerates them. UpdateIstEndChangedCalc reruns Calculate with a new end of the actual data,
 * LoadPlanCalc sums one plan period over all its dates, and DoCockpitTestCalc recalculates a fresh
 * copy and writes a comparison page. Dates are yyyyMMdd integers throughout, and amounts arrive as
 * de-DE formatted strings.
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
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.SystemComponents.Cockpit.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The KPI cockpit's data: per period of the case store (actual periods, status 1) the base values summed from the
    /// client's accounting postings (IRW, <see cref="IrwPeriodDataService"/>) of the period's dates, by the accounts of
    /// the standard chart SKR03 (turnover 8000-8999, material 3000-3999, personnel 4100-4199, other operating
    /// expenses the rest of 4000-4999, other income 2700-2799), and the KPIs worked out from them.
    /// </summary>
    [Service(typeof(ICockPitDatenService))]
    public class CockPitDatenService : ICockPitDatenService
    {
        /// <summary>
        /// KPI names: the keys of each year's Kennzahlen list and the labels on the test page,
        /// where DoCockpitTestCalc matches them by key.
        /// </summary>
        public const string Umsatzerloese = "Umsatzerlöse";
        public const string Rohertrag = "Rohertrag";
        public const string Rohertragsquote = "Rohertragsquote %";
        public const string Materialquote = "Materialquote %";
        public const string Personalquote = "Personalaufwandsquote %";
        public const string Betriebsergebnis = "Betriebsergebnis";
        public const string Umsatzrendite = "Umsatzrendite %";
        public const string UmsatzVorjahr = "Umsatzveränderung zum Vorjahr %";

        private const int StatusActual = 1;
        private const int StatusPlan = 2;
        /// <summary>
        /// Status is the low 16 bits of HiLoKey divided by this factor: HiLoKey 65686 (0x10096) has
        /// low bits 150 and gives status 1, low bits 250 give 2.
        /// </summary>
        private const int HiLoStatusFactor = 100;

        /// <summary>Turnover limits of the company sizes (small, medium; above: large).</summary>
        private const decimal UmsatzKlein = 12000000m;
        private const decimal UmsatzMittel = 40000000m;

        /// <summary>
        /// Amounts are parsed and printed in this culture: "1.234,56" means 1234.56.
        /// </summary>
        private static readonly CultureInfo AmountCulture = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// Holds the data of the last successful GetDatas until InformCockpitTerminated clears it.
        /// </summary>
        private CompleteCockPitData current;

        /// <summary>
        /// The output and temp folders are created before the store is read, so they exist even
        /// when an error number is returned.
        /// </summary>
        public RaltevanServiceResultValueBase<ICompleteCockPitData> GetDatas(string planPrognoseInfos, ServiceCollection services)
        {
            var data = new CompleteCockPitData
            {
                WordVersion = 12, // the Word output is written as OpenXml (Word 2007 = version 12 and later)
                UserAusgabePath = Folder(AnseCaseStore.DataPath, "Ausgabe"),
                RaltevanTempPath = Folder(Path.GetTempPath(), "Raltevan"),
                AnseInstallationPath = AppDomain.CurrentDomain.BaseDirectory,
                ListPlanfaelle = new List<string>(),
                CockpitDataSources = new CockpitDataSources(),
            };

            // "plan allowed;prognosis allowed;end of the actual data (yyyyMMdd)[;...]"
            string[] infos = (planPrognoseInfos ?? string.Empty).Split(';');
            // Only a third field above 19000000 counts as an end date; "1;1" or a non-numeric
            // third field gives int.MaxValue, and then each year is summed up to its own DateTo.
            int istEnd = infos.Length > 2 && int.TryParse(infos[2], out int parsed) && parsed > 19000000 ? parsed : int.MaxValue;

            DataSet store;
            try
            {
                // Any failure reading the store yields ErrorNumber 1 with no periods filled.
                store = AnseCaseStore.Read();
            }
            catch (Exception)
            {
                data.ErrorNumber = 1;
                return new RaltevanServiceResultValueBase<ICompleteCockPitData>(data);
            }

            DataRow[] periods = store.Tables["Zeitraeume"].Rows.Cast<DataRow>().OrderBy(row => (int)row["DateFrom"]).ToArray();
            foreach (DataRow period in periods.Where(row => Status(row) == StatusPlan))
            {
                // Plan periods go in ascending DateFrom order; ListPlanfaelle and PlanPeriods
                // share their indexes, which LoadPlanCalc relies on.
                data.ListPlanfaelle.Add((string)period["Bezeichnung"]);
                data.PlanPeriods.Add(period);
            }

            foreach (DataRow period in periods.Where(row => Status(row) == StatusActual))
            {
                // OrderBy is stable, so of two actual periods with the same DateFrom the one later
                // in the table replaces the earlier.
                var year = new CockpitWJData
                {
                    DateFrom = (int)period["DateFrom"],
                    DateTo = (int)period["DateTo"],
                    Bezeichnung = period["Bezeichnung"] as string,
                    Status = StatusActual,
                };
                // the latest version of a year counts
                data.CockpitDataSources.DictOfWJData[year.DateFrom] = year;
            }

            // without actual periods there is nothing to show
            if (data.CockpitDataSources.DictOfWJData.Count == 0)
            {
                data.ErrorNumber = 2;
                return new RaltevanServiceResultValueBase<ICompleteCockPitData>(data);
            }

            // The sums must exist before the flags and the company size are set, since lastUmsatz
            // reads them.
            Calculate(data.CockpitDataSources, istEnd);
            // Split always returns at least one element, so infos[0] exists; the plan counts only
            // with flag "1" and at least one plan period.
            data.IsPlanIncluded = infos[0] == "1" && data.ListPlanfaelle.Count > 0;
            data.IsPrognoseIncluded = infos.Length > 1 && infos[1] == "1";
            // The last year is summed only up to istEnd, so a partial year can lower the size.
            decimal lastUmsatz = data.CockpitDataSources.DictOfWJData.Values.Last().Umsatz;
            // 12,000,000 or less gives 1, e.g. 25,000,000 gives 2 and 50,000,000 gives 3.
            data.IstMaxCompanySize = lastUmsatz <= UmsatzKlein ? 1 : lastUmsatz <= UmsatzMittel ? 2 : 3;
            this.current = data;
            return new RaltevanServiceResultValueBase<ICompleteCockPitData>(data);
        }

        /// <summary>
        /// Recalculates every year in place, overwriting IstEnd, sums and KPIs; the loaded plan
        /// case is left as it is.
        /// </summary>
        public void UpdateIstEndChangedCalc(int dateOfIstEnd, ICompleteCockPitData data)
        {
            if (data?.CockpitDataSources == null)
            {
                return;
            }

            // an end before the first year leaves no actual data: refused
            if (!data.CockpitDataSources.DictOfWJData.Values.Any(year => year.DateFrom <= dateOfIstEnd))
            {
                data.ErrorNumberPlanPrognoseUpdate = -1;
                return;
            }

            Calculate(data.CockpitDataSources, dateOfIstEnd);
            data.ErrorNumberPlanPrognoseUpdate = 0;
        }

        /// <summary>
        /// Works only on data created by this service, since CompleteCockPitData is private; other
        /// implementations and out-of-range indexes get -1. The plan is summed over all its dates
        /// and has no previous year, so its Umsatzveraenderung is null.
        /// </summary>
        public void LoadPlanCalc(int indexOfPlanfall, ICompleteCockPitData data)
        {
            var complete = data as CompleteCockPitData;
            if (complete == null || indexOfPlanfall < 0 || indexOfPlanfall >= complete.PlanPeriods.Count)
            {
                if (data != null)
                {
                    data.ErrorNumberPlanPrognoseUpdate = -1;
                }

                return;
            }

            DataRow period = complete.PlanPeriods[indexOfPlanfall];
            var plan = new CockpitWJData { DateFrom = (int)period["DateFrom"], DateTo = (int)period["DateTo"], Bezeichnung = period["Bezeichnung"] as string, Status = StatusPlan };
            Sum(plan, int.MaxValue);
            Kennzahlen(plan, null);
            complete.Planfall = plan;
            complete.ErrorNumberPlanPrognoseUpdate = 0;
        }

        /// <summary>
        /// Calculates the KPIs anew from the stored periods and postings and compares them with the cockpit's values;
        /// the comparison is written as a page into the temp folder, whose path is returned (empty without values).
        /// </summary>
        public string DoCockpitTestCalc(string planPrognoseInfos, CockpitDataSources dataSources)
        {
            if (dataSources == null || dataSources.DictOfWJData.Count == 0)
            {
                return string.Empty;
            }

            // Only the period fields are copied, so the fresh sums come from the postings again
            // and not from the cockpit's values.
            var fresh = new CockpitDataSources();
            foreach (CockpitWJData year in dataSources.DictOfWJData.Values)
            {
                fresh.DictOfWJData[year.DateFrom] = new CockpitWJData { DateFrom = year.DateFrom, DateTo = year.DateTo, Bezeichnung = year.Bezeichnung, Status = year.Status };
            }

            // The largest IstEnd of the cockpit's years is the common end; Sum cuts each year at
            // the smaller of its DateTo and that value.
            Calculate(fresh, dataSources.DictOfWJData.Values.Max(year => year.IstEnd));
            var page = new StringBuilder();
            page.AppendLine("<html><head><meta charset=\"utf-8\"><title>Testberechnung Kennzahlencockpit</title></head><body>");
            page.AppendLine("<table border=\"1\"><tr><th>Zeitraum</th><th>Kennzahl</th><th>Cockpit</th><th>Testberechnung</th><th>Ergebnis</th></tr>");
            foreach (CockpitWJData year in dataSources.DictOfWJData.Values)
            {
                // The fresh copy has the same DateFrom keys, so the lookup always finds the year.
                IList<KeyValuePair<string, decimal?>> recalculated = fresh.DictOfWJData[year.DateFrom].Kennzahlen;
                foreach (KeyValuePair<string, decimal?> kennzahl in year.Kennzahlen)
                {
                    // A KPI missing from the recalculation gives the default pair, whose null
                    // value prints as "-".
                    decimal? test = recalculated.FirstOrDefault(pair => pair.Key == kennzahl.Key).Value;
                    page.AppendFormat(
                        "<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td></tr>",
                        WebUtility.HtmlEncode(year.DateFrom + " - " + year.DateTo),
                        WebUtility.HtmlEncode(kennzahl.Key),
                        Format(kennzahl.Value),
                        Format(test),
                        test == kennzahl.Value ? "OK" : "ABWEICHUNG").AppendLine();
                }
            }

            page.AppendLine("</table></body></html>");
            string file = Path.Combine(Folder(Path.GetTempPath(), "Raltevan"), "Kennzahlencockpit_Test.htm");
            // Each run overwrites the same file in the Raltevan temp folder.
            File.WriteAllText(file, page.ToString(), Encoding.UTF8);
            return file;
        }

        /// <summary>The header/footer values of the current case ("key=value" elements, read by the Word output).</summary>
        public string GetKopfFussValues()
        {
            // The case with the highest Fallnummer counts; without any case the values stay empty.
            DataRow fall = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().OrderBy(row => (int)row["Fallnummer"]).LastOrDefault();
            var values = new List<string>
            {
                "Mandant=" + (fall == null ? string.Empty : Convert.ToString(fall["Mandant"], CultureInfo.InvariantCulture)),
                "Klient=" + (fall == null ? string.Empty : fall["KlientName"] as string),
                "Bilanzjahr=" + (fall == null ? string.Empty : Convert.ToString(fall["Bilanzjahr"], CultureInfo.InvariantCulture)),
                "Datum=" + DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
            };
            // Each "key=value" text is HTML-encoded, so "A & B" becomes "A &amp; B" inside its
            // element.
            return "<KopfFuss>" + string.Concat(values.Select(value => "<KopfFussElement>" + WebUtility.HtmlEncode(value) + "</KopfFussElement>")) + "</KopfFuss>";
        }

        /// <summary>The folders of the header/footer templates: standard, ANSE, office (Kanzlei).</summary>
        public IList<string> GetKopfDotPfade()
        {
            // Unlike Folder, these paths are neither created nor ended with a separator.
            string vorlagen = Path.Combine(AnseCaseStore.DataPath, "Vorlagen");
            return new List<string> { vorlagen, Path.Combine(vorlagen, "ANSE"), Path.Combine(vorlagen, "Kanzlei") };
        }

        public void InformCockpitTerminated()
        {
            this.current = null;
        }

        /// <summary>
        /// Each year is summed before it becomes previous, so the change against the year before
        /// always uses fresh figures.
        /// </summary>
        internal static void Calculate(CockpitDataSources sources, int istEnd)
        {
            CockpitWJData previous = null;
            foreach (CockpitWJData year in sources.DictOfWJData.Values)
            {
                Sum(year, istEnd);
                Kennzahlen(year, previous);
                previous = year;
            }
        }

        /// <summary>Sums the year's postings up to the end of the actual data by account groups.</summary>
        private static void Sum(CockpitWJData year, int istEnd)
        {
            // The sums are reset first so that a recalculation replaces the old figures instead of
            // adding to them.
            year.IstEnd = Math.Min(year.DateTo, istEnd);
            year.Umsatz = year.Material = year.Personal = year.SonstigeAufwendungen = year.SonstigeErtraege = 0m;
            foreach (DataRow posting in Postings(year.DateFrom, year.IstEnd))
            {
                // NumberStyles.None accepts digits only: "8400" counts, while " 8400" or "-1" are
                // skipped.
                if (!int.TryParse(posting["KontoNr"] as string, NumberStyles.None, CultureInfo.InvariantCulture, out int konto))
                {
                    continue;
                }

                decimal soll = Amount(posting["UmsatzSoll"]);
                decimal haben = Amount(posting["UmsatzHaben"]);
                // The ranges are checked in this order, so 4100-4199 goes to Personal before the
                // wider 4000-4999 range; incomes count Haben minus Soll, expenses Soll minus
                // Haben. Account 8400 with Haben "1.190,00" adds 1190 to Umsatz, and accounts
                // outside all ranges (e.g. 1200) are ignored.
                if (konto >= 8000 && konto <= 8999)
                {
                    year.Umsatz += haben - soll;
                }
                else if (konto >= 3000 && konto <= 3999)
                {
                    year.Material += soll - haben;
                }
                else if (konto >= 4100 && konto <= 4199)
                {
                    year.Personal += soll - haben;
                }
                else if (konto >= 4000 && konto <= 4999)
                {
                    year.SonstigeAufwendungen += soll - haben;
                }
                else if (konto >= 2700 && konto <= 2799)
                {
                    year.SonstigeErtraege += haben - soll;
                }
            }
        }

        /// <summary>
        /// Example: Umsatz 1000, Material 400, Personal 300, other expenses 100, other income 50
        /// give Rohertrag 600 (60.00 %), Materialquote 40.00, Personalquote 30.00, Betriebsergebnis
        /// 250 and Umsatzrendite 25.00; a previous Umsatz of 800 gives a change of 25.00.
        /// </summary>
        private static void Kennzahlen(CockpitWJData year, CockpitWJData previous)
        {
            decimal rohertrag = year.Umsatz - year.Material;
            decimal ergebnis = rohertrag + year.SonstigeErtraege - year.Personal - year.SonstigeAufwendungen;
            // Cleared so that a recalculation replaces the list instead of extending it.
            year.Kennzahlen.Clear();
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Umsatzerloese, year.Umsatz));
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Rohertrag, rohertrag));
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Rohertragsquote, Quote(rohertrag, year.Umsatz)));
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Materialquote, Quote(year.Material, year.Umsatz)));
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Personalquote, Quote(year.Personal, year.Umsatz)));
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Betriebsergebnis, ergebnis));
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(Umsatzrendite, Quote(ergebnis, year.Umsatz)));
            // Math.Abs keeps the sign of the change right when the previous turnover was negative.
            year.Kennzahlen.Add(new KeyValuePair<string, decimal?>(
                UmsatzVorjahr,
                previous == null || previous.Umsatz == 0m ? (decimal?)null : Math.Round((year.Umsatz - previous.Umsatz) * 100m / Math.Abs(previous.Umsatz), 2)));
        }

        /// <summary>part in per cent of the whole, rounded to 2 places; none without a whole.</summary>
        private static decimal? Quote(decimal part, decimal whole)
        {
            // E.g. 1 of 3 gives 33.33; Math.Round rounds a midpoint to even, so 12.345 gives
            // 12.34.
            return whole == 0m ? (decimal?)null : Math.Round(part * 100m / whole, 2);
        }

        /// <summary>The IRW postings dated from..to of all fiscal years (the IRW data folder's Wirtschaftsjahre.xml).</summary>
        private static IEnumerable<DataRow> Postings(int dateFrom, int dateTo)
        {
            string path = ConfigurationManager.AppSettings[IrwPeriodDataService.IrwDataPathSetting];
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

            foreach (DataRow wj in years.Rows)
            {
                DataTable postings = ReadTable(Path.Combine(path, (string)wj["Wj"], "Buchungen.xml"));
                if (postings == null)
                {
                    continue;
                }

                foreach (DataRow posting in postings.Rows)
                {
                    // An unreadable date gives 0, which is outside any period whose DateFrom is a
                    // yyyyMMdd value.
                    int date = Date(posting["Belegdatum"] as string);
                    if (date >= dateFrom && date <= dateTo)
                    {
                        yield return posting;
                    }
                }
            }
        }

        /// <summary>
        /// A missing file gives null; only the first table is used, read with the schema embedded
        /// in the file.
        /// </summary>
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

        internal static int Date(string text)
        {
            // year * 10000 + month * 100 + day turns the yyyy-MM-dd text into the yyyyMMdd number
            // that DateFrom and DateTo use; any other format gives 0.
            return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date.Year * 10000 + date.Month * 100 + date.Day : 0;
        }

        internal static decimal Amount(object value)
        {
            // NumberStyles.Number allows a sign and thousands separators: "-1.234,56" gives
            // -1234.56; null, non-string or unparsable values give 0.
            return decimal.TryParse(value as string, NumberStyles.Number, AmountCulture, out decimal amount) ? amount : 0m;
        }

        private static int Status(DataRow period)
        {
            return ((int)period["HiLoKey"] & 0xFFFF) / HiLoStatusFactor;
        }

        private static string Format(decimal? value)
        {
            // E.g. 1234.5 prints as "1.234,50"; null prints as "-".
            return value.HasValue ? value.Value.ToString("N2", AmountCulture) : "-";
        }

        /// <summary>The sub folder, created, with a closing separator (the callers append file names).</summary>
        private static string Folder(string parent, string name)
        {
            string folder = Path.Combine(parent, name);
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>The cockpit's data object.</summary>
        private sealed class CompleteCockPitData : ICompleteCockPitData
        {
            public CockpitDataSources CockpitDataSources { get; set; }
            public int WordVersion { get; set; }
            public string UserAusgabePath { get; set; }
            public string RaltevanTempPath { get; set; }
            public IList<string> ListPlanfaelle { get; set; }
            /// <summary>
            /// 0 when fine, 1 when the store cannot be read, 2 when there are no actual periods.
            /// </summary>
            public int ErrorNumber { get; set; }
            public int IsDeveloperMode { get; set; }
            public bool IsPrognoseIncluded { get; set; }
            public bool IsPlanIncluded { get; set; }
            public int IstMaxCompanySize { get; set; }
            /// <summary>
            /// Set by UpdateIstEndChangedCalc and LoadPlanCalc: -1 refused, 0 done.
            /// </summary>
            public int ErrorNumberPlanPrognoseUpdate { get; set; }
            public string AnseInstallationPath { get; set; }

            /// <summary>The plan periods behind ListPlanfaelle, in the same order.</summary>
            public IList<DataRow> PlanPeriods { get; } = new List<DataRow>();

            /// <summary>The plan case loaded last.</summary>
            public CockpitWJData Planfall { get; set; }
        }
    }
}
