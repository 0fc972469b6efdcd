// Stand-in for the legacy data-file reader of the private tax planning (other product, not
// available). It reads a tax period from a plain text file instead of the legacy data files:
//   <datapath>/<zmsdnr as 6 digits>/STEU_<Objektnr>_<Jahrvon>_<Jahrbis>.txt
// one variable per line: TYPE;index;column;value with TYPE one of INT, LONG, FLOAT, DOUBLE, TEXT
// (numbers with invariant culture); empty lines and lines starting with # are skipped.
using System;
using System.Globalization;
using System.IO;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.SteuerplanungPrivatMigrationReader
{
    [Service(typeof(ISteuerplanungPrivatMigrationReaderService), AddOnDemand = true)]
    public class SteuerplanungPrivatMigrationReaderService : ISteuerplanungPrivatMigrationReaderService
    {
        public static string GetZeitraumFile(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter)
        {
            return Path.Combine(datapath, zmsdnr.ToString("D6", CultureInfo.InvariantCulture),
                string.Format(CultureInfo.InvariantCulture, "STEU_{0}_{1}_{2}.txt", zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis));
        }

        public ISteuerplanungPrivatTesterwProvider LoadZeitraum(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter)
        {
            var file = GetZeitraumFile(datapath, zmsdnr, zeitraumIdParameter);
            if (!File.Exists(file))
            {
                return null;
            }

            var provider = new TesterwStore();
            var lineNumber = 0;
            foreach (var line in File.ReadAllLines(file))
            {
                lineNumber++;
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                var parts = line.Split(new[] { ';' }, 4);
                if (parts.Length != 4)
                {
                    throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "{0}({1}): expected TYPE;index;column;value", file, lineNumber));
                }
                var index = int.Parse(parts[1], CultureInfo.InvariantCulture);
                var column = int.Parse(parts[2], CultureInfo.InvariantCulture);
                var value = parts[3];
                switch (parts[0].Trim().ToUpperInvariant())
                {
                    case "INT":
                        provider.INT_DVAR(index, column, short.Parse(value, CultureInfo.InvariantCulture));
                        break;
                    case "LONG":
                        provider.LONG_DVAR(index, column, int.Parse(value, CultureInfo.InvariantCulture));
                        break;
                    case "FLOAT":
                        provider.FLOAT_DVAR(index, column, float.Parse(value, CultureInfo.InvariantCulture));
                        break;
                    case "DOUBLE":
                        provider.DOUBLE_DVAR(index, column, double.Parse(value, CultureInfo.InvariantCulture));
                        break;
                    case "TEXT":
                        provider.TEXT_DVAR(index, column, value);
                        break;
                    default:
                        throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "{0}({1}): unknown type {2}", file, lineNumber, parts[0]));
                }
            }
            return provider;
        }
    }
}
