using System;
using System.IO;

namespace Torderel.Eufw.Tests
{
    /// <summary>
    /// Points the currency components at a fresh table file of their own (DVEUFW_DATAFILE) holding the given rate rows;
    /// the components create the currency list in it on first use.
    /// </summary>
    internal static class CurrencyTableFile
    {
        private static readonly System.Collections.Generic.List<string> Files = new System.Collections.Generic.List<string>();

        /// <summary>Deletes the table files the tests used.</summary>
        public static void DeleteAll()
        {
            foreach (string file in Files)
            {
                try { File.Delete(file); } catch (IOException) { }
            }
        }

        public static string UseFresh(params string[] rateRows)
        {
            string file = Path.Combine(Path.GetTempPath(), "eufw-tests-" + Guid.NewGuid().ToString("N") + ".xml");
            Files.Add(file);
            Environment.SetEnvironmentVariable("DVEUFW_DATAFILE", file);
            if (rateRows.Length > 0)
            {
                // a new file with the built-in currencies, then the rates added to it
                Torderel.Interop.DVEuFwWkMain003.Table.TableData data = Torderel.Interop.DVEuFwWkMain003.Table.CurrencyTable.Data;
                string text = File.ReadAllText(file);
                text = text.Replace("<Rates />", "<Rates>" + string.Concat(rateRows) + "</Rates>");
                File.WriteAllText(file, text);
                File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddSeconds(1));
            }
            return file;
        }

        public static string Rate(int id, string iso1, string iso2, string from, double rate, string type = "wkDevisenkurs", string side = "wkUndefiniert", string user = "", string to = "9999-12-31", string entered = "2024-01-01T00:00:00")
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "<Kurs KursId=\"{0}\" IsoWkz1=\"{1}\" IsoWkz2=\"{2}\" Datumvon=\"{3}\" Datumbis=\"{4}\" Kurs1=\"{5}\" KursTyp=\"{6}\" BriefGeld=\"{7}\" UserID=\"{8}\" Eingabedatum=\"{9}\" Notiz=\"n{0}\" />",
                id, iso1, iso2, from, to, rate, type, side, user, entered);
        }
    }
}
