/*
 * Stores the analysis settings as rows of the case store's Einstellungen table, one string Wert
 * per key; reads go through AnseCaseStore.Read and every write goes through AnseCaseStore.Change.
 * List settings pass through Join and ReadList as invariant numbers, and the BWA settings are
 * spread over "Bwa."-prefixed keys by GetBwaEinst and SetBwaEinst. The table needs the key column
 * as its primary key and first column, since Rows.Find and Rows.Add(key) rely on that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The analysis settings, kept in the case store's table "Einstellungen" (key, value; lists as
    /// ';'-separated invariant numbers, the BWA settings one key per field). Unset settings give the
    /// defaults the settings pages use themselves when they run without the service.
    /// </summary>
    [Service(typeof(IAnseSettingsService))]
    public class AnseSettingsService : IAnseSettingsService
    {
        private const string KbAbc = "KbAbc";
        private const string KbErfolg = "KbErfolg";
        private const string AuswData = "AuswData";
        private const string ProzChange = "ProzChange";
        private const string Actual = "Aktualisierung";
        private const string Meldungen = "Meldungen";
        /// <summary>
        /// Prefix of the BWA keys, e.g. "Bwa.Radio" or "Bwa.Inhalt01".
        /// </summary>
        private const string Bwa = "Bwa.";

        /// <summary>
        /// Three values, each 10.0 when unset or stored with another count.
        /// </summary>
        public RaltevanServiceResultValueBase<IList<decimal>> GetKbAbcEinst()
        {
            return new RaltevanServiceResultValueBase<IList<decimal>>(ReadList(KbAbc, 3, 10.0m, Decimal.Parse));
        }

        public void SetKbAbcEinst(IList<decimal> settings)
        {
            Write(KbAbc, Join(settings));
        }

        /// <summary>
        /// Seven values, each 5.0 when unset.
        /// </summary>
        public RaltevanServiceResultValueBase<IList<decimal>> GetKbErfolgEinst()
        {
            return new RaltevanServiceResultValueBase<IList<decimal>>(ReadList(KbErfolg, 7, 5.0m, Decimal.Parse));
        }

        public void SetKbErfolgEinst(IList<decimal> settings)
        {
            Write(KbErfolg, Join(settings));
        }

        /// <summary>
        /// Eight values, each 1 when unset.
        /// </summary>
        public RaltevanServiceResultValueBase<IList<int>> GetAuswDataEinst()
        {
            return new RaltevanServiceResultValueBase<IList<int>>(ReadList(AuswData, 8, 1, int.Parse));
        }

        public void SetAuswDataEinst(IList<int> settings)
        {
            Write(AuswData, Join(settings));
        }

        public RaltevanServiceResultValueBase<int> GetProzChangeValues()
        {
            // ReadList always returns exactly count elements, so index 0 always exists here.
            return new RaltevanServiceResultValueBase<int>(ReadList(ProzChange, 1, 0, int.Parse)[0]);
        }

        public void SetProzChangeValues(int value)
        {
            Write(ProzChange, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Formats invariantly and joins with ';', e.g. {10.5, 3} gives "10.5;3"; null writes an
        /// empty string.
        /// </summary>
        private static string Join<T>(IEnumerable<T> values) where T : IFormattable
        {
            return string.Join(";", (values ?? Enumerable.Empty<T>()).Select(value => value.ToString(null, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// A stored value whose part count differs from count is discarded as a whole: KbAbc stored
        /// as "1;2" reads as {10, 10, 10}. Parts are parsed with the invariant culture, so a part
        /// that does not parse makes the parse delegate throw.
        /// </summary>
        private static IList<T> ReadList<T>(string key, int count, T defaultValue, Func<string, IFormatProvider, T> parse)
        {
            DataRow row = AnseCaseStore.Read().Tables["Einstellungen"].Rows.Find(key);
            string[] parts = (row?["Wert"] as string)?.Split(';');
            if (parts == null || parts.Length != count)
            {
                return Enumerable.Repeat(defaultValue, count).ToList();
            }
            return parts.Select(part => parse(part, CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>
        /// Finds the row by key or adds it, then overwrites its Wert inside a single Change call.
        /// </summary>
        private static void Write(string key, string value)
        {
            AnseCaseStore.Change(data =>
            {
                DataTable table = data.Tables["Einstellungen"];
                DataRow row = table.Rows.Find(key) ?? table.Rows.Add(key);
                row["Wert"] = value;
                return 0;
            });
        }

        /// <summary>
        /// Missing keys give the defaults: radio 0, check box off, empty strings. The check box
        /// counts as set only for exactly "1".
        /// </summary>
        public RaltevanServiceResultValueBase<IBwaStammdaten> GetBwaEinst()
        {
            DataTable table = AnseCaseStore.Read().Tables["Einstellungen"];
            string Text(string key) => table.Rows.Find(Bwa + key)?["Wert"] as string;
            var settings = new BwaStammdaten
            {
                RadioSelectedIndex = int.TryParse(Text("Radio"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int radio) ? radio : 0,
                CheckBoxSelection = Text("Check") == "1",
                TextBoxText = Text("Text") ?? string.Empty,
                ComboBoxBwa01Selection = Text("Auswahl01") ?? string.Empty,
                ComboBoxBwa04Selection = Text("Auswahl04") ?? string.Empty,
                ComboBoxBwa07Selection = Text("Auswahl07") ?? string.Empty,
                ComboBoxManuellSelection = Text("AuswahlManuell") ?? string.Empty,
            };
            // Each list is stored as one text with '\n' between entries, as SetBwaEinst writes it;
            // an empty text adds nothing, so a list holding a single empty entry comes back empty.
            foreach (KeyValuePair<string, IList<string>> content in settings.Contents())
            {
                string text = Text("Inhalt" + content.Key);
                if (!string.IsNullOrEmpty(text))
                {
                    foreach (string entry in text.Split('\n'))
                    {
                        content.Value.Add(entry);
                    }
                }
            }
            return new RaltevanServiceResultValueBase<IBwaStammdaten>(settings);
        }

        /// <summary>
        /// null is ignored; otherwise all eleven keys are written together in one Change call.
        /// </summary>
        public void SetBwaEinst(IBwaStammdaten settings)
        {
            if (settings == null)
            {
                return;
            }
            var values = new Dictionary<string, string>
            {
                { "Radio", settings.RadioSelectedIndex.ToString(CultureInfo.InvariantCulture) },
                { "Check", settings.CheckBoxSelection ? "1" : "0" },
                { "Text", settings.TextBoxText ?? string.Empty },
                { "Auswahl01", settings.ComboBoxBwa01Selection ?? string.Empty },
                { "Auswahl04", settings.ComboBoxBwa04Selection ?? string.Empty },
                { "Auswahl07", settings.ComboBoxBwa07Selection ?? string.Empty },
                { "AuswahlManuell", settings.ComboBoxManuellSelection ?? string.Empty },
                { "Inhalt01", string.Join("\n", settings.ComboBoxBwa01Content) },
                { "Inhalt04", string.Join("\n", settings.ComboBoxBwa04Content) },
                { "Inhalt07", string.Join("\n", settings.ComboBoxBwa07Content) },
                { "InhaltManuell", string.Join("\n", settings.ComboBoxManuellContent) },
            };
            AnseCaseStore.Change(data =>
            {
                DataTable table = data.Tables["Einstellungen"];
                foreach (KeyValuePair<string, string> value in values)
                {
                    DataRow row = table.Rows.Find(Bwa + value.Key) ?? table.Rows.Add(Bwa + value.Key);
                    row["Wert"] = value.Value;
                }
                return 0;
            });
        }

        /// <summary>Radio choice (units) and check box (tens) of the actualization, e.g. 12: checked, choice 2.</summary>
        public RaltevanServiceResultValueBase<IList<int>> GetActualValues()
        {
            // The result is {choice, checked}; only a tens digit of exactly 1 counts as checked,
            // e.g. 25 gives {5, 0} and 112 gives {2, 1}.
            int packed = ReadList(Actual, 1, 0, int.Parse)[0];
            return new RaltevanServiceResultValueBase<IList<int>>(new List<int> { packed % 10, packed / 10 % 10 == 1 ? 1 : 0 });
        }

        public void SetActualValues(int value)
        {
            // Stores the packed number as given; GetActualValues splits it.
            Write(Actual, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The distinct accounts of all fiscal years of the client's accounting (IRW).</summary>
        public int CheckAccountsCount()
        {
            // Account numbers are compared as strings, so "0400" and "400" count as two accounts;
            // empty numbers are left out.
            return IrwPeriodDataService.ReadIrwTables("Kontoblatt.xml")
                .SelectMany(table => table.Rows.Cast<DataRow>())
                .Select(row => row["KontoNr"] as string)
                .Where(number => !string.IsNullOrEmpty(number))
                .Distinct()
                .Count();
        }

        /// <summary>The four message switches; all off when unset.</summary>
        public RaltevanServiceResultValueBase<IList<bool>> GetMeldungsValues()
        {
            // Only a stored 1 is true; a stored list of another length reads as four false.
            return new RaltevanServiceResultValueBase<IList<bool>>(ReadList(Meldungen, 4, 0, int.Parse).Select(value => value == 1).ToList());
        }

        public void SetMeldungsValues(IList<bool> values)
        {
            // Stored as 1 or 0, e.g. {true, false, true, true} gives "1;0;1;1"; the length is not
            // checked here, so a list of another length reads back as all false.
            Write(Meldungen, Join((values ?? new List<bool>()).Select(value => value ? 1 : 0)));
        }
    }
}
