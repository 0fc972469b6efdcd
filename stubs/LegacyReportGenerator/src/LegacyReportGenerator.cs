// Stand-in for the legacy report generator of the tax planning (other product, not available).
// It keeps the report variables in memory (one table per value type, as the legacy store has) and
// writes each report as a plain text file into the temp folder: one section [year] per column with
// every variable set for it as <type letter I/L/F/D/T><number>=<value>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Torderel.Raltevan.Prognose.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public class LegacyReportGenerator : IDisposable
    {
        /// <summary>Prefix of every report file; DeletesFiles removes files with it.</summary>
        public const string ReportFilePrefix = "STEUReport_";

        private readonly Dictionary<(char type, int index, int column), object> variables = new Dictionary<(char, int, int), object>();

        public Ausgeben Settings { get; private set; }

        public string TempPath { get; private set; }

        public void Initialize(Ausgeben settings, string tempPath)
        {
            Settings = settings;
            TempPath = tempPath;
            variables.Clear();
        }

        public void DOUBLE_DVAR(int i, int j, double? val) => Set('D', i, j, val);
        public double? DOUBLE_DVAR(int i, int j) => Get('D', i, j) is double d ? d : (double?)null;
        public void FLOAT_DVAR(int i, int j, float? val) => Set('F', i, j, val);
        public float? FLOAT_DVAR(int i, int j) => Get('F', i, j) is float f ? f : (float?)null;
        public void INT_DVAR(int i, int j, short? val) => Set('I', i, j, val);
        public short? INT_DVAR(int i, int j) => Get('I', i, j) is short s ? s : (short?)null;
        public void LONG_DVAR(int i, int j, int? val) => Set('L', i, j, val);
        public int? LONG_DVAR(int i, int j) => Get('L', i, j) is int n ? n : (int?)null;
        public void TEXT_DVAR(int i, int j, string val) => Set('T', i, j, val);
        public string TEXT_DVAR(int i, int j) => Get('T', i, j) as string;

        public void GenerateReportsVermoegen(int firstYear, int countOfYears, string tempPath)
            => Write("Vermoegen", firstYear, countOfYears, tempPath, null);

        public void GenerateCumulativeReportsVermoegen(int firstYear, int countOfYears, string tempPath)
            => Write("VermoegenKumuliert", firstYear, countOfYears, tempPath, null);

        public void GenerateReportsImmobilienMitImmobilien(int firstYear, int countOfYears, string tempPath, int ausgabeziele)
            => Write("ImmobilienMit", firstYear, countOfYears, tempPath, "Ausgabeziele " + ausgabeziele);

        public void GenerateReportsImmobilienOhneImmobilien(int firstYear, int countOfYears, string tempPath, int ausgabeziele)
            => Write("ImmobilienOhne", firstYear, countOfYears, tempPath, "Ausgabeziele " + ausgabeziele);

        public void GenerateReportsUnternehmensplanung(int firstYear, int countOfYears, string tempPath, int ausgabeziele)
            => Write("Unternehmensplanung", firstYear, countOfYears, tempPath, "Ausgabeziele " + ausgabeziele);

        public void GenerateReportsBeteiligter(int firstYear, int countOfYears, string tempPath, string name)
            => Write("Beteiligter", firstYear, countOfYears, tempPath, "Beteiligter " + name);

        public void GenerateReportsBeteiligterBetriebspruefung(int firstYear, int countOfYears, string tempPath, string name,
            bool isPostCalculation, string legacyUserTempPath, int zmsdnr, int ausgabeziele)
            => Write("BeteiligterBetriebspruefung", firstYear, countOfYears, tempPath,
                string.Format(CultureInfo.InvariantCulture, "Beteiligter {0}, Nachberechnung {1}, Mandant {2:D6}, Ausgabeziele {3}", name, isPostCalculation, zmsdnr, ausgabeziele));

        /// <summary>
        /// Removes the report files written into the folder.
        /// </summary>
        public void DeletesFiles(string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(path, ReportFilePrefix + "*"))
            {
                File.Delete(file);
            }
        }

        public void Dispose()
        {
            variables.Clear();
        }

        private void Set(char type, int i, int j, object val)
        {
            if (val == null)
            {
                variables.Remove((type, i, j));
            }
            else
            {
                variables[(type, i, j)] = val;
            }
        }

        private object Get(char type, int i, int j)
        {
            variables.TryGetValue((type, i, j), out var val);
            return val;
        }

        private void Write(string reportType, int firstYear, int countOfYears, string tempPath, string header)
        {
            if (countOfYears <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(countOfYears));
            }
            Directory.CreateDirectory(tempPath);
            var text = new StringBuilder();
            text.AppendLine("Report " + reportType);
            if (header != null)
            {
                text.AppendLine(header);
            }
            for (int column = 0; column < countOfYears; column++)
            {
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "[{0}]", firstYear + column));
                foreach (var entry in variables.Where(v => v.Key.column == column).OrderBy(v => v.Key.type).ThenBy(v => v.Key.index))
                {
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}={2}", entry.Key.type, entry.Key.index, entry.Value));
                }
            }
            File.WriteAllText(Path.Combine(tempPath, ReportFilePrefix + reportType + "_" + firstYear.ToString(CultureInfo.InvariantCulture) + ".txt"), text.ToString());
        }
    }
}
