/*
 * Stores the individual analysis' settings strings in one XML table with FallId as primary key,
 * and parses them into settings objects for the dialog. Every read loads the file afresh under the
 * static Sync lock, and every change reads, edits and writes the whole file back under the same
 * lock. A settings string is a head "T0 year,template name", then the separator, then columns
 * separated by ';'. Each column has eleven comma fields: Berater, Mandant, kind of comparison, the
 * actual and compared periods as from, to and HiLoKey, the percent basis and the trend periods.
 * The choice helpers open a selection dialog over case-store data and return fixed-width texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The individual analysis' settings and templates, kept as settings strings (see <see cref="IIndivHtmlService"/>)
    /// in "Individuell.xml" of the analysis' data folder: id 0 the case's current settings, ids from 1 the templates.
    /// </summary>
    [Service(typeof(IIndivHtmlService))]
    public class IndivHtmlService : IIndivHtmlService
    {
        private const string FileName = "Individuell.xml";
        private const string Separator = "|;;;|";
        /// <summary>
        /// Guards the file within this process; Change calls Read while holding it, which a lock
        /// allows on the same thread.
        /// </summary>
        private static readonly object Sync = new object();

        /// <summary>Stores the settings: with a template name as a new template, else as the case's current settings.</summary>
        public void SaveSettings(string settings)
        {
            IndivSettings parsed = IndivSettings.Parse(settings);
            if (parsed == null)
            {
                throw new ArgumentException("No settings string.", nameof(settings));
            }
            Change(table =>
            {
                string name = parsed.Vorlagenname.Trim();
                // A template name always gets a fresh id, so saving the same name twice makes two
                // templates; without a name, row 0 is overwritten.
                short id = string.IsNullOrEmpty(name) ? (short)0 : NextId(table);
                // A new row starts with empty settings, which the next line fills for new and
                // existing rows alike.
                DataRow row = table.Rows.Find(id) ?? table.Rows.Add(id, name, "");
                row["Einstellungen"] = settings;
                return true;
            });
        }

        public RaltevanServiceResultValueBase<IIndivSettings> GetDbEinstellungen()
        {
            DataRow row = Read().Rows.Find((short)0);
            // When no current settings are stored, one empty column numbered 1 is offered.
            IndivSettings settings = row == null ? IndivSettings.Empty() : IndivSettings.Parse((string)row["Einstellungen"]);
            // Row 0 is no template, so name and id are cleared; StartUp then takes the snapshot
            // that HasChanged compares with.
            settings.Vorlagenname = "";
            settings.FallId = 0;
            return new RaltevanServiceResultValueBase<IIndivSettings>(settings.StartUp());
        }

        /// <summary>The templates: column 0 the id (short), column 1 the name.</summary>
        public DataTable GetAllVorlagenNames()
        {
            var result = new DataTable("Vorlagen") { Locale = CultureInfo.CurrentCulture };
            result.Columns.Add("FallId", typeof(short));
            result.Columns.Add("Name", typeof(string));
            // Id 0, the current settings, is left out; names sort by the current culture, ignoring
            // case.
            foreach (DataRow row in Read().Rows.Cast<DataRow>().Where(r => (short)r["FallId"] > 0).OrderBy(r => (string)r["Name"], StringComparer.CurrentCultureIgnoreCase))
            {
                result.Rows.Add(row["FallId"], row["Name"]);
            }
            return result;
        }

        public RaltevanServiceResultValueBase<IIndivSettings> GetVorlageDbEinstellung(int fallId, bool preview)
        {
            // The range test keeps the cast to short from wrapping; id 0 is refused, so the
            // current settings never load as a template.
            DataRow row = fallId > 0 && fallId <= short.MaxValue ? Read().Rows.Find((short)fallId) : null;
            if (row == null)
            {
                return new RaltevanServiceResultValueBase<IIndivSettings>();
            }
            IndivSettings settings = IndivSettings.Parse((string)row["Einstellungen"]);
            settings.Vorlagenname = (string)row["Name"];
            settings.FallId = fallId;
            return new RaltevanServiceResultValueBase<IIndivSettings>(settings.StartUp());
        }

        public bool ImportVorlage(string settings)
        {
            IndivSettings parsed = IndivSettings.Parse(settings);
            // A template name is required, so an import always becomes a new template and never
            // overwrites the current settings.
            if (parsed == null || string.IsNullOrWhiteSpace(parsed.Vorlagenname))
            {
                return false;
            }
            SaveSettings(settings);
            return true;
        }

        /// <summary>Renames the template "id;new name".</summary>
        public bool RenameVorlage(string fallIdAndName)
        {
            int pos = fallIdAndName?.IndexOf(';') ?? -1;
            // pos must be at least 1, so the id part is never empty. "3;Neu" renames template 3 to
            // "Neu", while a missing name or an id of 0 or below is refused.
            if (pos <= 0 || !short.TryParse(fallIdAndName.Substring(0, pos), out short id) || id <= 0 || string.IsNullOrWhiteSpace(fallIdAndName.Substring(pos + 1)))
            {
                return false;
            }
            string name = fallIdAndName.Substring(pos + 1);
            return Change(table =>
            {
                DataRow row = table.Rows.Find(id);
                if (row == null)
                {
                    return false;
                }
                row["Name"] = name;
                string settings = (string)row["Einstellungen"];
                // The name inside the stored string is the text between the head's first comma and
                // the separator, so "5,Alt|;;;|..." becomes "5,Neu|;;;|...". A head without a
                // comma is left as it was, and only the Name column changes.
                int comma = settings.IndexOf(',');
                int separator = settings.IndexOf(Separator, StringComparison.Ordinal);
                if (comma >= 0 && separator > comma)
                {
                    row["Einstellungen"] = settings.Substring(0, comma + 1) + name + settings.Substring(separator);
                }
                return true;
            });
        }

        public bool DeleteVorlage(string fallId)
        {
            // Ids of 0 and below are refused, so the current settings can only be removed through
            // RefSysDelete.
            if (!short.TryParse(fallId, out short id) || id <= 0)
            {
                return false;
            }
            return Change(table =>
            {
                DataRow row = table.Rows.Find(id);
                // A missing id returns false, but Change still writes the file back.
                row?.Delete();
                return row != null;
            });
        }

        /// <summary>Whether the case has every period the template's columns name (then it can be taken over as it is).</summary>
        public bool CheckVorlagenUebernahme(IIndivSettings settings)
        {
            if (settings == null)
            {
                return false;
            }
            // Periods are compared as "from,to,HiLoKey" text keys, built the same way for store
            // rows and template columns.
            var periods = new HashSet<string>(AnseCaseStore.Read().Tables["Zeitraeume"].Rows.Cast<DataRow>()
                .Select(r => Key(r["DateFrom"], r["DateTo"], r["HiLoKey"])));
            foreach (ISpaltenSettings column in settings.Spaltensettings)
            {
                var needed = new List<string>();
                // A column with trend periods needs exactly those; otherwise the actual and
                // compared periods are needed only where their start is above 0.
                if (column.TrendDurchsettings != null && column.TrendDurchsettings.Count > 0)
                {
                    needed.AddRange(column.TrendDurchsettings.Select(t => Key(t.DateFrom, t.DateTo, t.HiLoKey)));
                }
                else
                {
                    if (column.DatumVonActual > 0)
                    {
                        needed.Add(Key(column.DatumVonActual, column.DatumBisActual, column.HiLoKeyActual));
                    }
                    if (column.DatumVonVergleich > 0)
                    {
                        needed.Add(Key(column.DatumVonVergleich, column.DatumBisVergleich, column.HiLoKeyVergleich));
                    }
                }
                if (needed.Any(p => !periods.Contains(p)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The percent basis of the column "number;" (with its basis now: "number;variable;text") chosen among the
        /// positions of the income statement (variable: the position's number from 1): "variable(8) text(18)", empty
        /// when none was chosen.
        /// </summary>
        public string GetProzentBasisValue(string nummer)
        {
            string[] parts = (nummer ?? string.Empty).Split(';');
            // The stored variable counts from 1 and the list from 0, so variable 4 preselects
            // index 3; without a second part nothing is preselected.
            int now = parts.Length > 1 && int.TryParse(parts[1], out int variable) ? variable - 1 : -1;
            List<string> positions = ErfolgZeitvergleichBusinessDataService.Positions.Select(position => position.Text).ToList();
            int chosen = InternalShares.AuswahlDialog.Choose("Prozentbasis der Spalte " + parts[0], positions, now);
            // Choosing Rohertrag, index 3, gives "00000004" followed by the name padded to 18
            // characters.
            return chosen < 0 ? string.Empty : (chosen + 1).ToString("D8", CultureInfo.InvariantCulture) + " " + Fixed(positions[chosen], 18);
        }

        /// <summary>
        /// The client of a column chosen among the clients of the case store (client data id: the client's number,
        /// no adviser): "id(8) adviser(8) client(8) name(30)", empty when none was chosen.
        /// </summary>
        public string GetMandantValue(string mandantenTransferInfo)
        {
            // One entry per Mandant, taken from its first case row and ordered by number.
            List<DataRow> clients = AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>()
                .GroupBy(row => (int)row["Mandant"]).Select(group => group.First()).OrderBy(row => (int)row["Mandant"]).ToList();
            int chosen = InternalShares.AuswahlDialog.Choose("Mandant", clients.Select(row => row["Mandant"] + " " + row["KlientName"]));
            if (chosen < 0)
            {
                return string.Empty;
            }
            int mandant = (int)clients[chosen]["Mandant"];
            // The id and the client fields both carry the Mandant and the adviser field is zeros,
            // so Mandant 42 gives "00000042 00000000 00000042" followed by the name padded to 30.
            return string.Join(" ", mandant.ToString("D8", CultureInfo.InvariantCulture), 0.ToString("D8", CultureInfo.InvariantCulture),
                mandant.ToString("D8", CultureInfo.InvariantCulture), Fixed(clients[chosen]["KlientName"] as string, 30));
        }

        /// <summary>The client's newest case (its number), 0 when the case store has none of the client.</summary>
        public int GetBmIdFromBeraterMandant(int berater, int mandant)
        {
            // Only the Mandant selects the cases; the highest Bilanzjahr wins, and FirstOrDefault
            // yields 0 when none matches.
            return AnseCaseStore.Read().Tables["Faelle"].Rows.Cast<DataRow>().Where(row => (int)row["Mandant"] == mandant)
                .OrderByDescending(row => (int)row["Bilanzjahr"]).Select(row => (int)row["Fallnummer"]).FirstOrDefault();
        }

        /// <summary>Deletes the case's own settings (its columns and the periods they refer to); the templates stay.</summary>
        public void RefSysDelete()
        {
            Change(table =>
            {
                DataRow row = table.Rows.Find((short)0);
                row?.Delete();
                return row != null;
            });
        }

        private static string Fixed(string text, int length)
        {
            text = text ?? string.Empty;
            // Cuts or pads the text to exactly length characters; null becomes spaces only.
            return text.Length > length ? text.Substring(0, length) : text.PadRight(length);
        }

        private static string Key(object from, object to, object hiLoKey)
        {
            return Convert.ToString(from, CultureInfo.InvariantCulture) + "," + Convert.ToString(to, CultureInfo.InvariantCulture) + "," + Convert.ToString(hiLoKey, CultureInfo.InvariantCulture);
        }

        private static short NextId(DataTable table)
        {
            // Counts from the highest id, including 0: ids 0, 2 and 5 give 6, and an empty table
            // gives 1.
            return (short)(table.Rows.Cast<DataRow>().Select(r => (int)(short)r["FallId"]).DefaultIfEmpty(0).Max() + 1);
        }

        private static DataTable Schema()
        {
            var table = new DataTable("Vorlagen");
            table.Columns.Add("FallId", typeof(short));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Einstellungen", typeof(string));
            // The primary key makes Rows.Find by id work on every table read.
            table.PrimaryKey = new[] { table.Columns["FallId"] };
            return table;
        }

        private static DataTable Read()
        {
            lock (Sync)
            {
                // The schema is set before reading, so an absent file still yields an empty table
                // with typed columns.
                DataTable table = Schema();
                string file = Path.Combine(AnseCaseStore.DataPath, FileName);
                if (File.Exists(file))
                {
                    table.ReadXml(file);
                }
                return table;
            }
        }

        private static bool Change(Func<DataTable, bool> change)
        {
            lock (Sync)
            {
                DataTable table = Read();
                bool result = change(table);
                // AcceptChanges turns deleted rows into removed ones before writing, and the
                // schema is written along so the next ReadXml restores the types. The file is
                // written even when the change returns false.
                table.AcceptChanges();
                table.WriteXml(Path.Combine(AnseCaseStore.DataPath, FileName), XmlWriteMode.WriteSchema);
                return result;
            }
        }

        /// <summary>The settings of the individual analysis: its columns, the T0 year, template name and case.</summary>
        private sealed class IndivSettings : IIndivSettings
        {
            /// <summary>
            /// Snapshot of the columns, taken by StartUp or copied in by CopyStartUpData.
            /// HasChanged compares against it, so head values such as T0Jahr and the template name
            /// are not part of the check.
            /// </summary>
            private string startUp = "";

            public IList<ISpaltenSettings> Spaltensettings { get; set; } = new List<ISpaltenSettings>();
            public string Vorlagenname { get; set; } = "";
            public int T0Jahr { get; set; }
            public int NewT0Jahr { get; set; }
            public int FallId { get; set; }
            public int BmId { get; set; }
            public bool VorschauNecassery { get; set; }

            /// <summary>Changed since loaded: its columns differ from the loaded ones.</summary>
            public bool HasChanged()
            {
                return !string.Equals(ColumnsString(), startUp, StringComparison.Ordinal);
            }

            public string CloneStartUpData()
            {
                return startUp;
            }

            public void CopyStartUpData(string startUpData)
            {
                startUp = startUpData ?? "";
            }

            public IndivSettings StartUp()
            {
                startUp = ColumnsString();
                return this;
            }

            public static IndivSettings Empty()
            {
                var settings = new IndivSettings();
                settings.Spaltensettings.Add(new SpaltenSettings { Spaltennummer = 1 });
                return settings;
            }

            public static IndivSettings Parse(string text)
            {
                int separator = text?.IndexOf(Separator, StringComparison.Ordinal) ?? -1;
                if (separator < 0)
                {
                    return null;
                }
                string head = text.Substring(0, separator);
                // A head without a comma is the T0 year alone and leaves the template name empty.
                int comma = head.IndexOf(',');
                var settings = new IndivSettings
                {
                    T0Jahr = ToInt(comma < 0 ? head : head.Substring(0, comma)),
                    Vorlagenname = comma < 0 ? "" : head.Substring(comma + 1).Trim()
                };
                int number = 0;
                DataTable faelle = AnseCaseStore.Read().Tables["Faelle"];
                // Empty entries from a trailing ';' are dropped, and columns with fewer than 11
                // fields are skipped, so numbering counts only the columns kept.
                foreach (string column in text.Substring(separator + Separator.Length).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] f = column.Split(',');
                    if (f.Length < 11)
                    {
                        continue;
                    }
                    // ZmsdId repeats the Mandant, matching the id that GetMandantValue builds, and
                    // the name comes from the client's first case row. A percent basis of 0 or
                    // beyond the positions gets an empty text, since ElementAtOrDefault then
                    // yields a tuple with a null Text.
                    var spalte = new SpaltenSettings
                    {
                        Spaltennummer = ++number,
                        Berater = ToInt(f[0]),
                        Mandant = ToInt(f[1]),
                        ZmsdId = ToInt(f[1]),
                        MandantName = Fixed(faelle.Rows.Cast<DataRow>().FirstOrDefault(row => (int)row["Mandant"] == ToInt(f[1]))?["KlientName"] as string, 30).TrimEnd(),
                        Vergleichsart = ToInt(f[2]),
                        DatumVonActual = ToInt(f[3]),
                        DatumBisActual = ToInt(f[4]),
                        HiLoKeyActual = ToInt(f[5]),
                        DatumVonVergleich = ToInt(f[6]),
                        DatumBisVergleich = ToInt(f[7]),
                        HiLoKeyVergleich = ToInt(f[8]),
                        ProzentVariable = ToInt(f[9]),
                        ProzentVariableText = Fixed(ErfolgZeitvergleichBusinessDataService.Positions.ElementAtOrDefault(ToInt(f[9]) - 1).Text, 18).TrimEnd()
                    };
                    // "-1" in the trend field means no trend periods. Otherwise entries are
                    // separated by '@', each "from|to|HiLoKey", and entries without exactly three
                    // parts are dropped.
                    if (f[10] != "-1")
                    {
                        foreach (string trend in f[10].Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] t = trend.Split('|');
                            if (t.Length == 3)
                            {
                                spalte.TrendDurchsettings.Add(new TrendDurchPeriodInfo { DateFrom = ToInt(t[0]), DateTo = ToInt(t[1]), HiLoKey = t[2] });
                            }
                        }
                    }
                    settings.Spaltensettings.Add(spalte);
                }
                return settings;
            }

            private string ColumnsString()
            {
                // Builds only the columns part, in the same field order that Parse reads, but with
                // an empty trend field instead of "-1"; it serves only as the change snapshot.
                return string.Join(";", Spaltensettings.Select(s =>
                    string.Join(",", (object)s.Berater, s.Mandant, s.Vergleichsart, s.DatumVonActual, s.DatumBisActual, s.HiLoKeyActual,
                        s.DatumVonVergleich, s.DatumBisVergleich, s.HiLoKeyVergleich, s.ProzentVariable)
                    + "," + string.Join("@", s.TrendDurchsettings.Select(t => t.DateFrom + "|" + t.DateTo + "|" + t.HiLoKey))));
            }

            private static int ToInt(string text)
            {
                // Blank or non-numeric text counts as 0.
                return int.TryParse(text?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
            }
        }

        /// <summary>One column: its client (Berater, Mandant), kind of comparison (0 none, 1 actual, 2 compared, 3/4 trend), periods and percent basis.</summary>
        private sealed class SpaltenSettings : ISpaltenSettings
        {
            public int Vergleichsart { get; set; }
            public int DatumVonActual { get; set; }
            public int DatumVonVergleich { get; set; }
            public int Spaltennummer { get; set; }
            public int ZmsdId { get; set; }
            public int HiLoKeyActual { get; set; }
            public int DatumBisActual { get; set; }
            public int HiLoKeyVergleich { get; set; }
            public int DatumBisVergleich { get; set; }
            public int ProzentVariable { get; set; }
            public int Berater { get; set; }
            public int Mandant { get; set; }
            public string ProzentVariableText { get; set; } = "";
            public string MandantenTransferInfo { get; set; } = "";
            public string MandantName { get; set; } = "";
            public string MandantTyp { get; set; } = "";
            public int BmId { get; set; }
            public int PeriodChooseInfo { get; set; }
            public int TrendDurchId { get; set; }
            public IndivPropertyGreen PropertyGreen { get; set; }
            public IList<ITrendDurchPeriodInfo> TrendDurchsettings { get; set; } = new List<ITrendDurchPeriodInfo>();

            /// <summary>"" when the column names the periods its kind of comparison needs, else the text key of what is missing.</summary>
            public string SpalteOk()
            {
                int art = Vergleichsart;
                // For example, Vergleichsart 2 with an actual start but DatumVonVergleich 0 is
                // incomplete; a kind of 0 or less needs no period.
                bool complete = art <= 0
                    || (art == 1 && DatumVonActual > 0)
                    || (art == 2 && DatumVonActual > 0 && DatumVonVergleich > 0)
                    || (art >= 3 && TrendDurchsettings.Count > 0);
                return complete ? "" : "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromAnyMore";
            }
        }

        private sealed class TrendDurchPeriodInfo : ITrendDurchPeriodInfo
        {
            public int DateFrom { get; set; }
            public int DateTo { get; set; }
            /// <summary>
            /// HiLoKey stays text here, as parsed, and enters the period key as it stands.
            /// </summary>
            public string HiLoKey { get; set; }
        }
    }
}
