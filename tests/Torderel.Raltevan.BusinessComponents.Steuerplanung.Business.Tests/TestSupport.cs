/*
 * Provides the common setup for the tax planning tests. CreateRootWorkItem initializes a root work
 * item and registers the migration reader, the tariff table service, and the mapper,
 * calculation-data and report services, which the tests then fetch by interface. The other helpers
 * create a fresh temporary folder, build a one-year period parameter, write period files where the
 * reader looks for them, and pick a single parameter out of the mapped results.
 * ResultDataContainer lets a test chain result data into a container for the mapper, and
 * AusgebenSettings carries output settings with fixed defaults.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Business;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.SteuerplanungPrivatMigrationReader;
using Torderel.Raltevan.TarifTabellenService;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    /// <summary>
    /// A root work item with the services of the tax planning and the stand-ins they use, as the
    /// shell's plug-in configuration registers them.
    /// </summary>
    internal static class TestSupport
    {
        internal static WorkItem CreateRootWorkItem()
        {
            var root = new WorkItem();
            root.InitializeRootWorkItem(new Builder());
            root.Services.Add<ISteuerplanungPrivatMigrationReaderService>(new SteuerplanungPrivatMigrationReaderService());
            root.Services.Add<ITarifTabellenService>(new TarifTabellenService.TarifTabellenService());
            // Unlike Add, AddNew takes no instance. Only the types are named: first the class,
            // then the interface the tests later ask for with Services.Get.
            root.Services.AddNew<TesterwMapperService, ITesterwMapperService>();
            root.Services.AddNew<SteuerplanungPrivatBerechnungDataService, ISteuerplanungPrivatBerechnungDataService>();
            root.Services.AddNew<ReportServicePrivatePerson, IReportServicePrivatePerson>();
            return root;
        }

        internal static string CreateTempDirectory()
        {
            // A new Guid in "N" form (32 hex digits, no hyphens) gives each call its own folder,
            // so tests do not write into one another's files.
            var path = Path.Combine(Path.GetTempPath(), "steuerplanung-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        internal static RaltevanObjektIdentifierParameter Zeitraum(int objektnr, int jahr)
        {
            // Jahrvon and Jahrbis both get the same year, so the period covers exactly one year;
            // for example, Zeitraum(7, 2024) spans 2024 to 2024.
            return new RaltevanObjektIdentifierParameter { Objektnr = objektnr, Jahrvon = jahr, Jahrbis = jahr };
        }

        /// <summary>
        /// Writes a period in the stand-in reader's format (lines TYPE;index;column;value).
        /// </summary>
        internal static void WriteZeitraum(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraum, params string[] lines)
        {
            // The path comes from the reader's own GetZeitraumFile, so the lines land exactly
            // where the reader looks for this zmsdnr and period. The folder is created first
            // because WriteAllLines does not create directories, and an existing file is
            // overwritten.
            var file = SteuerplanungPrivatMigrationReaderService.GetZeitraumFile(datapath, zmsdnr, zeitraum);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
        }

        internal static T Single<T>(SteuerberechnungParams steuerberechnungParams, Func<T, bool> predicate = null) where T : BaseParams
        {
            // Looks up the list stored under the type's full name and requires exactly one match.
            // Single throws when none or several entries match, and a null predicate accepts every
            // entry of that type.
            return steuerberechnungParams.ParamsDictionary[typeof(T).FullName].OfType<T>().Single(p => predicate == null || predicate(p));
        }
    }

    internal sealed class ResultDataContainer : IResultDataContainer
    {
        public DataContainerDictionary ResultsDictionary { get; } = new DataContainerDictionary();

        /// <summary>
        /// Returns the same container, so results can be chained, as in new
        /// ResultDataContainer().With(a).With(b).
        /// </summary>
        public ResultDataContainer With(IResultData resultData)
        {
            ResultsDictionary.AddValue(resultData);
            return this;
        }
    }
}

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    internal sealed class AusgebenSettings : Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface.IAusgeben
    {
        /// <summary>
        /// These are the only non-zero defaults: one output target, font size 10, a left margin of
        /// 20 and the other margins 10.
        /// </summary>
        public int Ausgabeziele { get; set; } = 1;
        public int Ausrichtung { get; set; }
        public bool Einzelseiten { get; set; }
        public bool Monauswertungenquer { get; set; }
        public int Positionwaehrungskennzeichen { get; set; }
        public int Schriftgroesse { get; set; } = 10;
        public int Seitenrandlinks { get; set; } = 20;
        public int Seitenrandrechts { get; set; } = 10;
        public int Seitenrandoben { get; set; } = 10;
        public int Seitenrandunten { get; set; } = 10;
    }
}
