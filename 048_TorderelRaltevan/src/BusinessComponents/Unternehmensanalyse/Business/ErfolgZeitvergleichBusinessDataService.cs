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
    /// The success comparison over time: per period of the case store (actual periods, status 1; with the budget
    /// also the plan periods, status 2, whose values the accounting does not hold: their columns stay empty), oldest
    /// first, the income statement summed from the client's accounting postings (IRW) of the period's dates. The
    /// midiAs view takes the standard positions (accounts of the standard chart SKR03: turnover 8000-8999, other
    /// income 2700-2799, material 3000-3999, personnel 4100-4199, other operating expenses the rest of 4000-4999),
    /// the individual view each account of 2000-8999 (credit positive). Tabs: 1100 the values, 1200 the change to the
    /// period before in percent, 1300 the chart's values (turnover and operating result; individual: all lines).
    /// </summary>
    [Service(typeof(IErfolgZeitvergleichBusinessDataService))]
    public class ErfolgZeitvergleichBusinessDataService : IErfolgZeitvergleichBusinessDataService
    {
        public const int TabWerte = 1100;
        public const int TabVeraenderung = 1200;
        public const int TabGrafik = 1300;
        public const string Umsatzerloese = "Umsatzerlöse";
        public const string SonstigeErtraege = "Sonstige betriebliche Erträge";
        public const string Materialaufwand = "Materialaufwand";
        public const string Rohertrag = "Rohertrag";
        public const string Personalaufwand = "Personalaufwand";
        public const string SonstigeAufwendungen = "Sonstige betriebliche Aufwendungen";
        public const string Betriebsergebnis = "Betriebsergebnis";
        private const int StatusActual = 1;
        private const int StatusPlan = 2;
        private static readonly CultureInfo AmountCulture = CultureInfo.GetCultureInfo("de-DE");

        public IErfolgZeitvergleichGrid GetErfolgZeitvergleichGridDesignData()
        {
            return new Grid
            {
                Positionen = new List<string> { Umsatzerloese, SonstigeErtraege, Materialaufwand, Rohertrag, Personalaufwand, SonstigeAufwendungen, Betriebsergebnis },
                Zahlenformat = "#,##0.00",
            };
        }

        public IErfolgZeitvergleichTab GeterfolgZeitvergleichTabsDesignData()
        {
            return new TabList
            {
                Tabs = new List<IErfolgZeitvergleichTabInfo>
                {
                    new Tab(TabWerte, "Erfolgsrechnung"),
                    new Tab(TabVeraenderung, "Veränderung zur Vorperiode %"),
                    new Tab(TabGrafik, "Grafik"),
                },
            };
        }

        public IErfolgZeitvergleichData GetErfolgZeitvergleichData(bool individuell, bool withBudget, IErfolgZeitvergleichGrid gridInfos, out string errormsg)
        {
            errormsg = string.Empty;
            List<DataRow> periods = AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>()
                .Where(row => Status(row) == StatusActual || (withBudget && Status(row) == StatusPlan))
                .OrderBy(row => (int)row["DateFrom"]).ThenBy(row => Status(row)).ThenBy(row => (int)row["DateTo"])
                .ToList();
            if (periods.Count == 0)
            {
                errormsg = "2|Für den Zeitvergleich ist kein Zeitraum vorhanden.";
                return null;
            }

            List<Posting> postings = ReadPostings();
            IList<string> positions = gridInfos?.Positionen ?? GetErfolgZeitvergleichGridDesignData().Positionen;
            var data = new Data { GrafikInfoFilename = Path.Combine(AnseCaseStore.DataPath, "ErfolgZeitvergleichGrafik.xml") };
            DataTable values = NewTable(TabWerte, periods, 0);
            List<KeyValuePair<string, Func<Posting, bool>>> lines = individuell ? AccountLines(postings) : null;
            int count = individuell ? lines.Count : positions.Count;
            for (int line = 0; line < count; line++)
            {
                DataRow row = values.Rows.Add(individuell ? lines[line].Key : positions[line]);
                for (int p = 0; p < periods.Count; p++)
                {
                    if (Status(periods[p]) != StatusActual)
                    {
                        continue;
                    }
                    int from = (int)periods[p]["DateFrom"];
                    int to = (int)periods[p]["DateTo"];
                    IEnumerable<Posting> inPeriod = postings.Where(posting => posting.Date >= from && posting.Date <= to);
                    row[p + 1] = individuell ? inPeriod.Where(lines[line].Value).Sum(posting => posting.Credit) : Position(positions[line], inPeriod.ToList());
                }
            }
            data.Tabellen.Tables.Add(values);

            DataTable changes = NewTable(TabVeraenderung, periods, 1);
            foreach (DataRow row in values.Rows)
            {
                DataRow change = changes.Rows.Add(row[0]);
                for (int p = 1; p < periods.Count; p++)
                {
                    if (row[p] is decimal before && row[p + 1] is decimal now && before != 0m)
                    {
                        change[p] = Math.Round((now - before) / Math.Abs(before) * 100m, 2);
                    }
                }
            }
            data.Tabellen.Tables.Add(changes);

            DataTable chart = values.Copy();
            chart.TableName = TabGrafik.ToString(CultureInfo.InvariantCulture);
            if (!individuell)
            {
                foreach (DataRow row in chart.Rows.Cast<DataRow>().Where(row => (string)row[0] != Umsatzerloese && (string)row[0] != Betriebsergebnis).ToList())
                {
                    chart.Rows.Remove(row);
                }
            }
            data.Tabellen.Tables.Add(chart);
            return data;
        }

        /// <summary>Nothing is held between the tabs' requests.</summary>
        public void TerminateWinData()
        {
        }

        // Not part of the jobs built so far (the account breakdown and the tabs' output).
        public void MakeKontenaufspaltung(int perNummer, int varianznummer, bool midias)
        {
            throw new NotSupportedException("The account breakdown is not built yet.");
        }

        public void ToWordPdfPrintDokorg(int forwhat, int aktiveSubTab, int tabenNummer, string pdfFilename, bool individuell)
        {
            throw new NotSupportedException("The output of the comparison's tabs is not built yet.");
        }

        private static int Status(DataRow period)
        {
            return ((int)period["HiLoKey"] & 0xFFFF) / 100;
        }

        /// <summary>The table of a tab: the line's text, then a column per period from the given one.</summary>
        private static DataTable NewTable(int tab, IList<DataRow> periods, int first)
        {
            var table = new DataTable(tab.ToString(CultureInfo.InvariantCulture));
            table.Columns.Add("Zeile", typeof(string));
            for (int p = first; p < periods.Count; p++)
            {
                string text = Date((int)periods[p]["DateFrom"]) + " - " + Date((int)periods[p]["DateTo"]) + (Status(periods[p]) == StatusPlan ? " Plan" : string.Empty);
                table.Columns.Add(text + (table.Columns.Contains(text) ? " (" + p + ")" : string.Empty), typeof(decimal));
            }
            return table;
        }

        private static string Date(int date)
        {
            return (date % 100).ToString("00", CultureInfo.InvariantCulture) + "." + (date / 100 % 100).ToString("00", CultureInfo.InvariantCulture) + "." + (date / 10000).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A standard position's value (income positive, expenses as positive amounts; results as income less expenses).</summary>
        private static decimal Position(string position, IList<Posting> postings)
        {
            decimal Sum(int from, int to) => postings.Where(posting => posting.Konto >= from && posting.Konto <= to).Sum(posting => posting.Credit);
            decimal umsatz = Sum(8000, 8999);
            decimal ertraege = Sum(2700, 2799);
            decimal material = -Sum(3000, 3999);
            decimal personal = -Sum(4100, 4199);
            decimal sonstige = -(Sum(4000, 4999) - Sum(4100, 4199));
            switch (position)
            {
                case Umsatzerloese: return umsatz;
                case SonstigeErtraege: return ertraege;
                case Materialaufwand: return material;
                case Rohertrag: return umsatz - material;
                case Personalaufwand: return personal;
                case SonstigeAufwendungen: return sonstige;
                case Betriebsergebnis: return umsatz + ertraege - material - personal - sonstige;
                default: return 0m;
            }
        }

        /// <summary>The accounts 2000-8999 booked, by number, each with its name from the account sheets.</summary>
        private static List<KeyValuePair<string, Func<Posting, bool>>> AccountLines(IEnumerable<Posting> postings)
        {
            Dictionary<string, string> names = IrwPeriodDataService.ReadIrwTables("Kontoblatt.xml")
                .SelectMany(table => table.Rows.Cast<DataRow>())
                .GroupBy(row => row["KontoNr"] as string ?? string.Empty)
                .ToDictionary(group => group.Key, group => group.First()["Beschriftung"] as string);
            return postings.Select(posting => posting.Konto).Where(konto => konto >= 2000 && konto <= 8999).Distinct().OrderBy(konto => konto)
                .Select(konto =>
                {
                    string number = konto.ToString(CultureInfo.InvariantCulture);
                    string text = names.TryGetValue(number, out string name) && !string.IsNullOrEmpty(name) ? number + " " + name : number;
                    return new KeyValuePair<string, Func<Posting, bool>>(text, posting => posting.Konto == konto);
                })
                .ToList();
        }

        private static List<Posting> ReadPostings()
        {
            var postings = new List<Posting>();
            foreach (DataRow row in IrwPeriodDataService.ReadIrwTables("Buchungen.xml").SelectMany(table => table.Rows.Cast<DataRow>()))
            {
                if (!int.TryParse(row["KontoNr"] as string, NumberStyles.None, CultureInfo.InvariantCulture, out int konto)
                    || !DateTime.TryParseExact(row["Belegdatum"] as string, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime day))
                {
                    continue;
                }
                postings.Add(new Posting
                {
                    Konto = konto,
                    Date = day.Year * 10000 + day.Month * 100 + day.Day,
                    Credit = Amount(row["UmsatzHaben"]) - Amount(row["UmsatzSoll"]),
                });
            }
            return postings;
        }

        private static decimal Amount(object value)
        {
            return decimal.TryParse(value as string, NumberStyles.Number, AmountCulture, out decimal amount) ? amount : 0m;
        }

        private sealed class Posting
        {
            public int Konto { get; set; }
            public int Date { get; set; }
            public decimal Credit { get; set; }
        }

        private sealed class Data : IErfolgZeitvergleichData
        {
            public string GrafikInfoFilename { get; set; }
            public DataSet Tabellen { get; } = new DataSet("ErfolgZeitvergleich");
        }

        private sealed class Grid : IErfolgZeitvergleichGrid
        {
            public IList<string> Positionen { get; set; }
            public string Zahlenformat { get; set; }
        }

        private sealed class TabList : IErfolgZeitvergleichTab
        {
            public IList<IErfolgZeitvergleichTabInfo> Tabs { get; set; }
        }

        private sealed class Tab : IErfolgZeitvergleichTabInfo
        {
            public Tab(int nummer, string titel)
            {
                Nummer = nummer;
                Titel = titel;
            }

            public int Nummer { get; }
            public string Titel { get; }
            public int SelectedTabNummer { get; set; }
        }
    }
}
