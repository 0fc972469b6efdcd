/*
 * Builds the period-by-period income comparison for two views and produces its outputs.
 * GetErfolgZeitvergleichData reads the case store's periods and the accounting postings once,
 * fills the values table, derives the percent-change table from it and copies it for the chart.
 * The result, together with the postings and lines it came from, is kept per view in comparisons.
 * MakeKontenaufspaltung and ToWordPdfPrintDokorg only work on that kept comparison, so they do
 * nothing for a view that has not been built since the last TerminateWinData. Periods, postings
 * and table columns all use dates as yyyymmdd integers, so range tests are plain integer
 * comparisons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Diagnostics;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The success comparison over time: per period of the case store (actual periods, status 1; with the budget
    /// also the plan periods, status 2, whose values the accounting does not hold: their columns stay empty), oldest
    /// first, the income statement summed from the client's accounting postings (IRW) of the period's dates. The
    /// midiAs view takes the standard positions (<see cref="Positions"/>), the individual view each account of
    /// 2000-8999 (credit positive). Tabs: 1100 the values, 1200 the change to the period before in percent, 1300 the
    /// chart's values (turnover and operating result; individual: all lines). The comparison of each view is kept
    /// until the last tab closes: its account breakdown and its tabs' output (print, Word, PDF, document management)
    /// are made from it.
    /// </summary>
    [Service(typeof(IErfolgZeitvergleichBusinessDataService))]
    public class ErfolgZeitvergleichBusinessDataService : IErfolgZeitvergleichBusinessDataService
    {
        /// <summary>
        /// The tab numbers also name the tables in Data.Tabellen, written with the invariant
        /// culture, which is how ToWordPdfPrintDokorg finds a tab's table.
        /// </summary>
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
        /// <summary>
        /// Output kinds passed as forwhat to ToWordPdfPrintDokorg.
        /// </summary>
        private const int Drucken = 1;
        private const int Word = 2;
        private const int Pdf = 3;
        private const int Dokumentenverwaltung = 4;
        /// <summary>
        /// Message key prefix: the error code is appended to it, so error 52 gives a key ending in
        /// .00052.
        /// </summary>
        private const string Meldung = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.000";
        /// <summary>
        /// Status values as computed by Status from a period's HiLoKey.
        /// </summary>
        private const int StatusActual = 1;
        private const int StatusPlan = 2;
        /// <summary>
        /// German number format: amounts in the postings are parsed with it, so "1.234,56" reads as
        /// 1234.56, and the account breakdown is formatted with it.
        /// </summary>
        private static readonly CultureInfo AmountCulture = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// The standard positions, each summing the postings' credit times the sign over its accounts (ranges of the
        /// standard chart SKR03): expenses as positive amounts, the results as income less expenses.
        /// </summary>
        internal static readonly (string Text, (int From, int To, int Sign)[] Ranges)[] Positions =
        {
            (Umsatzerloese, new[] { (8000, 8999, 1) }),
            (SonstigeErtraege, new[] { (2700, 2799, 1) }),
            (Materialaufwand, new[] { (3000, 3999, -1) }),
            (Rohertrag, new[] { (8000, 8999, 1), (3000, 3999, 1) }),
            (Personalaufwand, new[] { (4100, 4199, -1) }),
            (SonstigeAufwendungen, new[] { (4000, 4099, -1), (4200, 4999, -1) }),
            (Betriebsergebnis, new[] { (8000, 8999, 1), (2700, 2799, 1), (3000, 3999, 1), (4000, 4999, 1) }),
        };

        /// <summary>
        /// One comparison per view, keyed by individuell (true for the account view, false for
        /// midiAs). Each build replaces only its own view's entry, so the other view's entry stays
        /// valid.
        /// </summary>
        private readonly Dictionary<bool, Comparison> comparisons = new Dictionary<bool, Comparison>();
        private readonly IActionManager actionManager;
        /// <summary>
        /// Optional dependency that may be null, so messages are only shown when it is present.
        /// </summary>
        private readonly IMessageManager messageManager;
        private readonly IEinstellungsService einstellungsService;

        [InjectionConstructor]
        public ErfolgZeitvergleichBusinessDataService([ServiceDependency] IActionManager actionManager,
            [ServiceDependency(Required = false)] IMessageManager messageManager, [ServiceDependency] IEinstellungsService einstellungsService)
        {
            this.actionManager = actionManager;
            this.messageManager = messageManager;
            this.einstellungsService = einstellungsService;
        }

        public IErfolgZeitvergleichGrid GetErfolgZeitvergleichGridDesignData()
        {
            // The grid's default lines are the position texts in the order of Positions.
            return new Grid
            {
                Positionen = Positions.Select(position => position.Text).ToList(),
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
            // Periods are ordered by start, then actual before plan for the same start, then by
            // end; this order fixes the columns of all three tables.
            List<DataRow> periods = AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>()
                .Where(row => Status(row) == StatusActual || (withBudget && Status(row) == StatusPlan))
                .OrderBy(row => (int)row["DateFrom"]).ThenBy(row => Status(row)).ThenBy(row => (int)row["DateTo"])
                .ToList();
            if (periods.Count == 0)
            {
                errormsg = "2|Für den Zeitvergleich ist kein Zeitraum vorhanden.";
                return null;
            }

            // The postings are read once, reused for every line and period, and kept for the
            // account breakdown.
            List<Posting> postings = ReadPostings();
            // A caller's grid may supply its own lines; a text that matches no standard position
            // sums to 0 in Position.
            IList<string> positions = gridInfos?.Positionen ?? GetErfolgZeitvergleichGridDesignData().Positionen;
            var data = new Data { GrafikInfoFilename = Path.Combine(AnseCaseStore.DataPath, "ErfolgZeitvergleichGrafik.xml") };
            // Column 0 holds the line text and column p + 1 holds period p, which the loops below
            // rely on.
            DataTable values = NewTable(TabWerte, periods, 0);
            List<KeyValuePair<string, Func<Posting, bool>>> lines = individuell ? AccountLines(postings) : null;
            // The account view has one line per booked account, the midiAs view one line per grid
            // position.
            int count = individuell ? lines.Count : positions.Count;
            for (int line = 0; line < count; line++)
            {
                DataRow row = values.Rows.Add(individuell ? lines[line].Key : positions[line]);
                for (int p = 0; p < periods.Count; p++)
                {
                    // Plan columns get no value and keep DBNull, which the change table below
                    // treats as missing.
                    if (Status(periods[p]) != StatusActual)
                    {
                        continue;
                    }
                    int from = (int)periods[p]["DateFrom"];
                    int to = (int)periods[p]["DateTo"];
                    // Both period bounds are inclusive.
                    IEnumerable<Posting> inPeriod = postings.Where(posting => posting.Date >= from && posting.Date <= to);
                    // The account view sums the credit of the line's account directly; the midiAs
                    // view applies the position's ranges and signs.
                    row[p + 1] = individuell ? inPeriod.Where(lines[line].Value).Sum(posting => posting.Credit) : Position(positions[line], inPeriod.ToList());
                }
            }
            data.Tabellen.Tables.Add(values);

            // Starting at period 1, column p of the change table compares period p with period p -
            // 1.
            DataTable changes = NewTable(TabVeraenderung, periods, 1);
            foreach (DataRow row in values.Rows)
            {
                DataRow change = changes.Rows.Add(row[0]);
                for (int p = 1; p < periods.Count; p++)
                {
                    // A change is only computed from two filled cells with a non-zero earlier
                    // value; a change next to a plan column or after a zero stays DBNull.
                    if (row[p] is decimal before && row[p + 1] is decimal now && before != 0m)
                    {
                        // Dividing by the absolute earlier value keeps the sign meaning better or
                        // worse. From -200 to -100 gives (-100 + 200) / 200 * 100 = 50, and from
                        // 200 to 100 gives -50.
                        change[p] = Math.Round((now - before) / Math.Abs(before) * 100m, 2);
                    }
                }
            }
            data.Tabellen.Tables.Add(changes);

            // Copy takes both schema and rows; the new name is the chart tab's number, so the
            // table can be found like the others.
            DataTable chart = values.Copy();
            chart.TableName = TabGrafik.ToString(CultureInfo.InvariantCulture);
            if (!individuell)
            {
                // ToList takes a snapshot first, because rows cannot be removed from the
                // collection being enumerated.
                foreach (DataRow row in chart.Rows.Cast<DataRow>().Where(row => (string)row[0] != Umsatzerloese && (string)row[0] != Betriebsergebnis).ToList())
                {
                    chart.Rows.Remove(row);
                }
            }
            data.Tabellen.Tables.Add(chart);
            // The returned data and the kept comparison share the same tables, so later outputs
            // read exactly what was returned.
            this.comparisons[individuell] = new Comparison { Periods = periods, Lines = lines, Data = data, Postings = postings };
            return data;
        }

        /// <summary>The last tab closed: the comparisons kept go.</summary>
        public void TerminateWinData()
        {
            this.comparisons.Clear();
        }

        /// <summary>
        /// Shows the accounts of a line (its index in the values, <paramref name="varianznummer"/>) in a period (its
        /// index among the comparison's periods) of the view's comparison, each with its part of the line's value.
        /// </summary>
        public void MakeKontenaufspaltung(int perNummer, int varianznummer, bool midias)
        {
            // The kept comparisons are keyed by individuell, hence the negated midias; an unbuilt
            // view or an index out of range shows nothing.
            if (!this.comparisons.TryGetValue(!midias, out Comparison shown) || perNummer < 0 || perNummer >= shown.Periods.Count
                || varianznummer < 0 || varianznummer >= shown.Data.Tabellen.Tables[0].Rows.Count)
            {
                return;
            }

            DataRow period = shown.Periods[perNummer];
            string line = (string)shown.Data.Tabellen.Tables[0].Rows[varianznummer][0];
            (int From, int To, int Sign)[] ranges = midias ? Positions.First(position => position.Text == line).Ranges : null;
            Dictionary<string, string> names = AccountNames();
            // Only the midiAs view has ranges; the account view filters with the line's own
            // predicate. For a plan period the status test fails, so the list is empty.
            List<string> accounts = shown.Postings
                .Where(posting => Status(period) == StatusActual && posting.Date >= (int)period["DateFrom"] && posting.Date <= (int)period["DateTo"])
                .Where(posting => midias ? ranges.Any(range => posting.Konto >= range.From && posting.Konto <= range.To) : shown.Lines[varianznummer].Value(posting))
                .GroupBy(posting => posting.Konto).OrderBy(group => group.Key)
                .Select(group =>
                {
                    string number = group.Key.ToString(CultureInfo.InvariantCulture);
                    // The account's sum takes the sign of the first range that contains it, so
                    // account 3400 with credit -400 under Materialaufwand is shown as 400.
                    decimal amount = group.Sum(posting => posting.Credit) * (midias ? ranges.First(range => group.Key >= range.From && group.Key <= range.To).Sign : 1);
                    // Each entry reads "number name: amount", or "number: amount" when there is no
                    // name, with amounts formatted like 1.234,50.
                    return (names.TryGetValue(number, out string name) && !string.IsNullOrEmpty(name) ? number + " " + name : number) + ": " + amount.ToString("N2", AmountCulture);
                })
                .ToList();
            // The dialog title names the line and the period's column header; the window is
            // disposed once ShowDialog returns.
            using (var window = new InternalShares.AuswahlDialog("Kontenaufspaltung " + line + " " + shown.Data.Tabellen.Tables[0].Columns[perNummer + 1].ColumnName, accounts))
            {
                window.ShowDialog();
            }
        }

        /// <summary>
        /// Puts the tab's table of the view's comparison out as a Word document (OpenXml): 1 printed, 2 written into the
        /// analysis' output folder and opened, 3 as the PDF file named, 4 as a PDF handed to the document management.
        /// The PDF is made through the PDF server with the standard PDF profile of the output settings; what fails is
        /// told with the message the cockpit tells it with.
        /// </summary>
        public void ToWordPdfPrintDokorg(int forwhat, int aktiveSubTab, int tabenNummer, string pdfFilename, bool individuell)
        {
            // Only the kept comparison of the given view is put out; a tab number without a table,
            // or an unbuilt view, does nothing.
            DataTable table = this.comparisons.TryGetValue(individuell, out Comparison shown) ? shown.Data.Tabellen.Tables[tabenNummer.ToString(CultureInfo.InvariantCulture)] : null;
            if (table == null)
            {
                return;
            }

            // First cannot fail here: a table was found under this number, and tables exist only
            // for the three listed tabs.
            string title = GeterfolgZeitvergleichTabsDesignData().Tabs.First(tab => tab.Nummer == tabenNummer).Titel + (individuell ? " (Konten)" : string.Empty);
            // The .docx goes to the output folder under a day_month_year name only for the
            // document output; print and PDF work on a random temp file.
            string docx = forwhat == Word
                ? Path.Combine(AnseReportWriter.OutputFolder(null), "Erfolgszeitvergleich_" + DateTime.Now.ToString("d_M_yyyy", CultureInfo.InvariantCulture) + ".docx")
                : Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".docx");
            int error = 0;
            try
            {
                AnseReportWriter.WriteTable(docx, "Erfolgszeitvergleich: " + title, table);
                if (forwhat == Drucken || forwhat == Word)
                {
                    var start = new ProcessStartInfo(docx);
                    if (forwhat == Drucken)
                    {
                        start.Verb = "Print";
                        start.CreateNoWindow = true;
                        start.WindowStyle = ProcessWindowStyle.Hidden;
                    }
                    using (Process process = Process.Start(start))
                    {
                        if (forwhat == Drucken)
                        {
                            // Printing waits up to 300000 ms, that is five minutes; Process.Start
                            // may return null when no new process is started.
                            process?.WaitForExit(300000);
                        }
                    }
                }
                else if (forwhat == Pdf || forwhat == Dokumentenverwaltung)
                {
                    string pdf = forwhat == Pdf ? pdfFilename : Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
                    // Profile 0 is used when the settings or their output section are missing.
                    int profile = this.einstellungsService.GetAllDaten()?.Value?.TabeAusgeben?.StandardPDFProfil ?? 0;
                    error = Workflow.AnseBaseWorkItem.PdfErzeugung(profile, docx, string.Empty, pdf, null);
                    if (error == 0 && forwhat == Dokumentenverwaltung)
                    {
                        int filed = Workflow.AnseBaseWorkItem.DmsAufruf(this.actionManager, pdf);
                        // DmsAufruf results 0 and 1 both count as filed; any other result becomes
                        // error 40.
                        error = filed == 0 || filed == 1 ? 0 : 40;
                    }
                    // Cleanup runs after every PDF attempt, whether or not the PDF was made.
                    Workflow.AnseBaseWorkItem.AfterPdfCleanupFiles(forwhat == Dokumentenverwaltung, pdf);
                }
            }
            catch (Exception)
            {
                // Any failure while writing or putting out the document becomes error 40.
                error = 40;
            }

            if (error > 0)
            {
                // Codes 51 to 54 keep their own message; every other error shows message 40.
                this.messageManager?.Show(Meldung + (error >= 51 && error <= 54 ? error : 40).ToString(CultureInfo.InvariantCulture));
            }
        }

        private static int Status(DataRow period)
        {
            // The low 16 bits of HiLoKey divided by 100 give the status: 100 to 199 give 1
            // (actual), and 200 to 299 give 2 (plan).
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
                // Column names must be unique in a DataTable, so a repeated header gets the period
                // index appended, such as " (3)".
                table.Columns.Add(text + (table.Columns.Contains(text) ? " (" + p + ")" : string.Empty), typeof(decimal));
            }
            return table;
        }

        private static string Date(int date)
        {
            // yyyymmdd becomes dd.mm.yyyy, with day and month padded to two digits.
            return (date % 100).ToString("00", CultureInfo.InvariantCulture) + "." + (date / 100 % 100).ToString("00", CultureInfo.InvariantCulture) + "." + (date / 10000).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A standard position's value (<see cref="Positions"/>; 0 for a line that is none).</summary>
        private static decimal Position(string position, IList<Posting> postings)
        {
            (int From, int To, int Sign)[] ranges = Positions.FirstOrDefault(entry => entry.Text == position).Ranges ?? new (int, int, int)[0];
            // An unknown text yields the default tuple, whose Ranges is null, so the sum runs over
            // no range and gives 0.
            return ranges.Sum(range => range.Sign * postings.Where(posting => posting.Konto >= range.From && posting.Konto <= range.To).Sum(posting => posting.Credit));
        }

        /// <summary>The accounts' names from the account sheets, by number.</summary>
        private static Dictionary<string, string> AccountNames()
        {
            // Grouping by number avoids duplicate keys across account sheets; the first row's
            // label wins, and a row without a number lands under the empty key.
            return IrwPeriodDataService.ReadIrwTables("Kontoblatt.xml")
                .SelectMany(table => table.Rows.Cast<DataRow>())
                .GroupBy(row => row["KontoNr"] as string ?? string.Empty)
                .ToDictionary(group => group.Key, group => group.First()["Beschriftung"] as string);
        }

        /// <summary>The accounts 2000-8999 booked, by number, each with its name from the account sheets.</summary>
        private static List<KeyValuePair<string, Func<Posting, bool>>> AccountLines(IEnumerable<Posting> postings)
        {
            Dictionary<string, string> names = AccountNames();
            // Each line's predicate captures its own account number, so it matches that account's
            // postings only.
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
                // NumberStyles.None accepts digits only, so account numbers with signs or spaces
                // are dropped, as are dates not in yyyy-MM-dd form.
                if (!int.TryParse(row["KontoNr"] as string, NumberStyles.None, CultureInfo.InvariantCulture, out int konto)
                    || !DateTime.TryParseExact(row["Belegdatum"] as string, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime day))
                {
                    continue;
                }
                // Date becomes the same yyyymmdd integer as the periods use; Credit is Haben less
                // Soll, so income is positive and expenses are negative.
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
            // A missing, non-string or unparsable amount counts as 0.
            return decimal.TryParse(value as string, NumberStyles.Number, AmountCulture, out decimal amount) ? amount : 0m;
        }

        /// <summary>A view's comparison: its periods, lines (individual view: each account's), values and postings.</summary>
        private sealed class Comparison
        {
            public List<DataRow> Periods { get; set; }
            public List<KeyValuePair<string, Func<Posting, bool>>> Lines { get; set; }
            public Data Data { get; set; }
            public List<Posting> Postings { get; set; }
        }

        /// <summary>
        /// One posting as used in the sums: account number, date as yyyymmdd and net credit.
        /// </summary>
        private sealed class Posting
        {
            public int Konto { get; set; }
            public int Date { get; set; }
            public decimal Credit { get; set; }
        }

        private sealed class Data : IErfolgZeitvergleichData
        {
            public string GrafikInfoFilename { get; set; }
            /// <summary>
            /// Holds the tables in the order values, changes, chart.
            /// </summary>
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
