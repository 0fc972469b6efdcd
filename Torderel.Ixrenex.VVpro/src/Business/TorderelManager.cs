/*
 * Keeps the current client context and derives from it the titles, paths and numbers the rest of
 * the program asks for. A start sets the context through SetProgrammContext, which finds or writes
 * the client record and then runs the main work item. The cached applicant and temp folder are
 * dropped at that point because both depend on the client. Licence questions go to a usage control
 * built fresh from the context on each call. The other members read the accounting product's
 * fiscal years, browse the master data's addressees, find the previous year's client record, or
 * return fixed values.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.PresentationModel.Workspaces;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.ExternalComponents;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Ixrenex.VVpro.Interface.TempFolderManager;
    using Torderel.Sdd.UI.ClientInterfaces;

    /// <summary>
    /// The program manager of VVpro: holds the program context (the client by its SDD guid, the
    /// assessment year, the data path, adviser and client number) that the launcher sets from
    /// its start parameters, finds or creates the client in the database, starts the main work
    /// item that shows the main screen, and ends the program. The usage (licence) checks ask the
    /// usage control of the client; without one they refuse.
    /// </summary>
    [Service(typeof(ITorderelManager))]
    public class TorderelManager : ITorderelManager
    {
        /// <summary>Registration key of the work item that shows the main screen.</summary>
        public const string MainWorkItemKey = "Torderel.Ixrenex.VVpro.Workflow.MainWorkItem";

        /// <summary>
        /// Category under which all trace output of this class is written.
        /// </summary>
        private const string TraceCategory = "Torderel.Ixrenex.VVpro.TraceCategory";

        private readonly WorkItem workItem;
        /// <summary>
        /// Stays at its default until SetProgrammContext runs, so before that the internal client
        /// id is 0 and the titles and checks treat the program as having no client.
        /// </summary>
        private Context currentContext;
        private string activeDataPath;
        private IActionForProgramStatistics actionForProgramStatistics;
        private IEuvvTempFolder tempFolder;
        private IApplicant applicant;

        [InjectionConstructor]
        public TorderelManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
            // The configured data path, or a VVpro folder under the user's temp path when no
            // setting exists; it is used whenever the context names no path of its own.
            this.activeDataPath = ConfigurationManager.AppSettings["Torderel.Ixrenex.VVpro.DataPath"] ?? Path.Combine(Path.GetTempPath(), "VVpro");
        }

        /// <summary>
        /// Resolved on first use and cached; when no service is registered, a new
        /// ProgramStatisticsAction is created and kept.
        /// </summary>
        public IActionForProgramStatistics ActionForProgramStatistics => this.actionForProgramStatistics ?? (this.actionForProgramStatistics = this.workItem.Services.Get<IActionForProgramStatistics>() ?? new ProgramStatisticsAction());

        /// <summary>The program runs on its own, not as plug-in of the accounting product.</summary>
        public bool IRWPlugInModeEnabled { get; private set; }

        public string CurrentVeranlagungsjahr => this.currentContext.Jahr;

        /// <summary>
        /// A data path given in the start parameters wins over the configured one.
        /// </summary>
        public string ActiveDataPath => string.IsNullOrEmpty(this.currentContext.DataPath) ? this.activeDataPath : this.currentContext.DataPath;

        public string CompVersion => typeof(TorderelManager).Assembly.GetName().Version.ToString();

        /// <summary>
        /// GetEntryAssembly can return null, for example when the code is hosted from unmanaged
        /// code; the folder of this assembly is used then.
        /// </summary>
        public string ProgrammPath => Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location ?? typeof(TorderelManager).Assembly.Location);

        public string ToolsPath => Path.Combine(this.ProgrammPath, "Tools");

        public string KonfigPath => Path.Combine(this.ProgrammPath, "Konfig");

        public Context CurrentContext => this.currentContext;

        /// <summary>
        /// Created on first use for the client id current at that time and cached;
        /// SetProgrammContext drops it so that the next use follows the new client. The folder
        /// itself is only created when a path is asked for.
        /// </summary>
        public IEuvvTempFolder TempPathMdtSpezific => this.tempFolder ?? (this.tempFolder = new ClientTempFolder(Path.Combine(Path.GetTempPath(), "VVpro", this.currentContext.InternalMandantId.ToString(CultureInfo.InvariantCulture))));

        public string NukoUserFirstName => string.Empty;

        public string NukoUserLastName => Environment.UserName;

        public string NukoUserNumber => string.Empty;

        public string CurrentMandantName => this.currentContext.FullMandantName;

        public string CurrentZntraleMandantNummer => this.currentContext.ZentraleMandantNummer;

        public string ProgrammName => "EU-Vorsteuervergütung";

        public string ProgrammNameWithVersion => this.ProgrammName + " " + this.CompVersion;

        public string CurrentOrdnungsbegriffTitelOhneJahr => string.Format(CultureInfo.CurrentCulture, "Berater {0} / Mandant {1}", this.currentContext.BeraterNummer, this.currentContext.MandantNummer);

        /// <summary>
        /// Shows the bare program name while no client is set; otherwise for example
        /// "EU-Vorsteuervergütung - Berater 1234 / Mandant 56 - " followed by the year.
        /// </summary>
        public string CurrentProgrammTitle => this.currentContext.InternalMandantId == 0
            ? this.ProgrammName
            : string.Format(CultureInfo.CurrentCulture, "{0} - {1} - {2}", this.ProgrammName, this.CurrentOrdnungsbegriffTitelOhneJahr, this.currentContext.Jahr);

        public IApplicant Applicant
        {
            get
            {
                // Read once per client and cached; a client with no applicant stays null and is
                // read again on every access.
                if (this.applicant == null && this.currentContext.InternalMandantId != 0)
                {
                    this.applicant = this.DataManager().ReadAllApplicant().FirstOrDefault(a => a.IdMandant == this.currentContext.InternalMandantId);
                }

                return this.applicant;
            }
        }

        public IRepresentative DefaultRepresentative => null;

        public Icon ProgrammIcon => SystemIcons.Application;

        public bool ExitApplicationFalgSet { get; private set; }

        /// <summary>
        /// Sets the program context from the start parameters: the client of the SDD guid and year is
        /// read from the database (created there on its first start), then the main work item is
        /// started. Without a client guid (nothing to start with) no context is set.
        /// </summary>
        public bool SetProgrammContext(StartParameter param)
        {
            if (string.IsNullOrWhiteSpace(param.MandantGuid))
            {
                Tracer.Warning(TraceCategory, "SetProgrammContext: no client guid given.");
                return false;
            }

            // An empty year, or "0", means the current calendar year, taken as invariant digits.
            var year = string.IsNullOrWhiteSpace(param.Year) || param.Year == "0" ? DateTime.Now.Year.ToString(CultureInfo.InvariantCulture) : param.Year;
            var dataManager = this.DataManager();
            // The guid is compared without regard to case, while the year must match the stored
            // text exactly, so each year of a client is its own record.
            var mandant = dataManager.ReadAllMandant().FirstOrDefault(m => string.Equals(m.SddMandantGuId, param.MandantGuid, StringComparison.OrdinalIgnoreCase) && m.Veranlagungsjahr == year);
            if (mandant == null)
            {
                mandant = dataManager.GetNewMandant();
                mandant.SddMandantGuId = param.MandantGuid;
                mandant.Veranlagungsjahr = year;
                mandant.Mandantennummer = ParseNumber(param.MandantenNummer);
                mandant.Beraternummer = ParseNumber(param.BeraterNummer);
                // The stored record returned by the write is used for its id; when the write
                // returns null, the unsaved record is used.
                mandant = dataManager.WriteMandant(mandant) ?? mandant;
            }

            this.currentContext = new Context
            {
                InternalMandantId = mandant.IdMandant,
                SddMandantGuid = mandant.SddMandantGuId,
                Jahr = year,
                DataPath = string.IsNullOrWhiteSpace(param.DataPath) ? this.activeDataPath : param.DataPath,
                BeraterNummer = (mandant.Beraternummer ?? ParseNumber(param.BeraterNummer))?.ToString(CultureInfo.InvariantCulture) ?? param.BeraterNummer,
                MandantNummer = (mandant.Mandantennummer ?? ParseNumber(param.MandantenNummer))?.ToString(CultureInfo.InvariantCulture) ?? param.MandantenNummer,
                ZentraleMandantNummer = mandant.MandantZentral?.ToString(CultureInfo.InvariantCulture),
                FullMandantName = string.Format(CultureInfo.CurrentCulture, "Mandant {0}", mandant.Mandantennummer ?? ParseNumber(param.MandantenNummer))
            };
            // Both caches belong to the previous client and must be dropped before anything asks
            // for them again.
            this.applicant = null;
            this.tempFolder = null;

            // The context is complete before the main work item runs, so its screens read the new
            // client.
            this.StartMainWorkItem();
            return true;
        }

        public bool InitProgramm(bool runInIRWPlugInMode)
        {
            this.IRWPlugInModeEnabled = runInIRWPlugInMode;
            // Only records the mode; initialisation counts as successful only when a client
            // context has been set.
            return this.currentContext.InternalMandantId != 0;
        }

        public void InitProgrammMitVorjahr()
        {
        }

        /// <summary>
        /// Ends the program: a running shell is closed (which ends its message loop); before the
        /// shell runs (no start parameters) the process ends.
        /// </summary>
        public void ExitApplication(IShellWorkspace shellWorkSpace)
        {
            this.ExitApplicationFalgSet = true;
            Tracer.Information(TraceCategory, "ExitApplication");
            // The workspace passed in is preferred over the registered one.
            var shell = shellWorkSpace ?? this.workItem.Services.Get<IShellWorkspace>();
            var presentationManager = this.workItem.Services.Get<IPresentationManager>();
            if (shell != null && presentationManager != null)
            {
                presentationManager.CloseShell(shell);
                return;
            }

            // Reached only when there is no shell or no presentation manager; the process then
            // ends with exit code 0.
            Environment.Exit(0);
        }

        /// <summary>
        /// Refused when no usage-control creator is registered; otherwise the usage control of the
        /// current context decides.
        /// </summary>
        public bool IstProgrammStartErlaubt(bool showMessage) => this.Nutzungskontrolle()?.ProgrammstartErlaubt() ?? false;

        public bool IstUebermittlungErlaubt(bool showMessage) => this.Nutzungskontrolle()?.UebermittlungErlaubt() ?? false;

        public bool IstLoeschenUebermittelterDatenErlaubt(bool showMessage) => this.Nutzungskontrolle()?.LoeschenVonLeistungenMitDatenErlaubt() ?? false;

        public bool IstZertifikatHinzuAendernErlaubt(bool showMessage) => this.Nutzungskontrolle()?.ZertifikatHinzufuegenUndAendernErlaubt() ?? false;

        /// <summary>
        /// Reads all fiscal years just to test that there is at least one.
        /// </summary>
        public bool HasIrwLeistungen() => this.GetIRWLeistungen().Count > 0;

        /// <summary>The client's fiscal years kept by the accounting product (IRW), none where no IRW data folder is set up.</summary>
        public IList<ContextIRWLeistung> GetIRWLeistungen()
        {
            var leistungen = new List<ContextIRWLeistung>();
            DataSet years;
            try
            {
                // A missing IRW data folder shows up as DirectoryNotFoundException and gives an
                // empty list; any other exception is passed on to the caller.
                years = this.workItem.Services.Get<IImportIRWManager>(true).GetWirtschaftsjahre();
            }
            catch (DirectoryNotFoundException)
            {
                return leistungen;
            }

            // Reads the first table only, one row per fiscal year, with columns Wj and DataPath; a
            // database null there becomes an empty string.
            foreach (DataRow year in years.Tables[0].Rows)
            {
                leistungen.Add(new ContextIRWLeistung
                {
                    WirtschaftsjahrBegin = Convert.ToString(year["Wj"], CultureInfo.InvariantCulture),
                    DataPath = Convert.ToString(year["DataPath"], CultureInfo.InvariantCulture),
                    BeraterNummer = this.currentContext.BeraterNummer,
                    MandantNummer = this.currentContext.MandantNummer
                });
            }

            return leistungen;
        }

        public ContextIRWLeistung? GetIrwLeistungForWj(string wj, string dataPath)
        {
            // Reads the fiscal years again and returns the first one whose year and path both
            // match exactly, or null when none does.
            var found = this.GetIRWLeistungen().Where(l => l.WirtschaftsjahrBegin == wj && l.DataPath == dataPath).ToList();
            return found.Count > 0 ? found[0] : (ContextIRWLeistung?)null;
        }

        public void UpdateLueState(long ereignis)
        {
            Tracer.Verbose(TraceCategory, "UpdateLueState " + ereignis.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The master data's addressee browsing: the id of the addressee the user picks, Guid.Empty when none is.</summary>
        public Guid ShowAdressatBrowsing(IWindowPresentationService windowPresentationService)
        {
            // The browsing dialog fills Ids with the addressees the user picks; only the first is
            // returned.
            var parameters = new BrowsingInfo { BrowsingType = "BrowsingType://Torderel.Sdd.Ui.Browsing/Addressee" };
            windowPresentationService.ShowBrowsing(parameters, this.workItem);
            // The first id's string form is parsed as a Guid, which throws when that string is not
            // in a Guid format.
            return parameters.Ids != null && parameters.Ids.Length != 0 ? new Guid(parameters.Ids[0].ToString()) : Guid.Empty;
        }

        public IList<ISddAdressat> GetSddAdressData(Guid adressat, ISddAccess sddAccess) => sddAccess.GetExistingSddAdressatenFromBrowsing(adressat);

        public void InitializeApplicationFromSdd()
        {
        }

        public string GetLexConXmlInfoDb() => string.Empty;

        public string GetLexConXmlGesamtsicht() => string.Empty;

        public string GetLexConXmlInfoDbDokumentNummerXml(string dokumentNummer) => string.Empty;

        public string GetDatabase()
        {
            // The connection string is looked up by name in the application configuration, giving
            // an empty string when it is missing.
            var settings = ConfigurationManager.ConnectionStrings["Torderel.Ixrenex.VVpro.Data.TORDEREL"];
            return settings?.ConnectionString ?? string.Empty;
        }

        public void UpdateBeraterMandantZuordnung(int newBeraterNummer, int newMandantNummer)
        {
            var dataManager = this.DataManager();
            // Nothing is changed when the current client has no stored record; otherwise the
            // record is written first and the context follows.
            var mandant = dataManager.ReadAllMandant().FirstOrDefault(m => m.IdMandant == this.currentContext.InternalMandantId);
            if (mandant == null)
            {
                return;
            }

            mandant.Beraternummer = newBeraterNummer;
            mandant.Mandantennummer = newMandantNummer;
            dataManager.WriteMandant(mandant);
            // The context is changed on a local copy that is then stored back into the field.
            var context = this.currentContext;
            context.BeraterNummer = newBeraterNummer.ToString(CultureInfo.InvariantCulture);
            context.MandantNummer = newMandantNummer.ToString(CultureInfo.InvariantCulture);
            this.currentContext = context;
        }

        public string GetDataPathFromGuid(Guid guid) => this.ActiveDataPath;

        public bool GetMandantIdPredecessorLfU(int actualIdMandant, out int idPredecessor) => this.GetPredecessor(actualIdMandant, out idPredecessor);

        public bool GetMandantIdPredecessor(out int idPredecessor) => this.GetPredecessor(this.currentContext.InternalMandantId, out idPredecessor);

        /// <summary>
        /// The predecessor is the record with the same SDD guid and the year before, compared as
        /// invariant text; the out value stays 0 whenever false is returned.
        /// </summary>
        private bool GetPredecessor(int idMandant, out int idPredecessor)
        {
            idPredecessor = 0;
            var all = this.DataManager().ReadAllMandant();
            var actual = all.FirstOrDefault(m => m.IdMandant == idMandant);
            int year;
            // A missing record or a year that is not a number means there is no predecessor.
            if (actual == null || !int.TryParse(actual.Veranlagungsjahr, out year))
            {
                return false;
            }

            var previous = all.FirstOrDefault(m => m.SddMandantGuId == actual.SddMandantGuId && m.Veranlagungsjahr == (year - 1).ToString(CultureInfo.InvariantCulture));
            if (previous == null)
            {
                return false;
            }

            idPredecessor = previous.IdMandant;
            return true;
        }

        private void StartMainWorkItem()
        {
            // A missing work item manager or main work item is only traced as a warning, so the
            // start returns true without a screen.
            var workItemManager = this.workItem.Services.Get<IWorkItemManager>();
            var main = workItemManager?.GetWorkItem(this.workItem, MainWorkItemKey);
            if (main == null)
            {
                Tracer.Warning(TraceCategory, "The main work item is not available: " + MainWorkItemKey);
                return;
            }

            main.Run();
        }

        private IDataManager DataManager() => this.workItem.Services.Get<IDataManager>(true);

        /// <summary>
        /// Builds a new usage control on every call from the current context; it returns null
        /// without a creator, and the callers then refuse.
        /// </summary>
        private INutzungskontrolle Nutzungskontrolle()
        {
            var creator = this.workItem.Services.Get<INutzungskontrolleCreator>();
            if (creator == null)
            {
                return null;
            }

            int jahr;
            // An unparsable year leaves 0, since TryParse sets its out value to 0 on failure.
            int.TryParse(this.currentContext.Jahr, out jahr);
            return creator.CreateNutzungskontrolle(new NuzungskontrolleKontext
            {
                MandantNummer = ParseNumber(this.currentContext.MandantNummer) ?? 0,
                BeraterNummer = ParseNumber(this.currentContext.BeraterNummer) ?? 0,
                VeranlagungsJahr = jahr
            });
        }

        private static int? ParseNumber(string text)
        {
            int value;
            // Null for null, empty, non-numeric or out-of-range text; parsing uses the invariant
            // culture.
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }

        /// <summary>The client's temporary folder.</summary>
        internal sealed class ClientTempFolder : IEuvvTempFolder
        {
            private readonly string path;

            public ClientTempFolder(string path)
            {
                this.path = path;
            }

            public string GetPath()
            {
                // Creates the folder on every call; CreateDirectory does nothing when the folder
                // already exists.
                Directory.CreateDirectory(this.path);
                return this.path;
            }

            public string WriteFileToTempFolder(string fileName, byte[] fildeData, bool throwExceptionOnFileExists)
            {
                var file = Path.Combine(this.GetPath(), fileName);
                // An existing file is overwritten unless the caller asks for an exception.
                if (File.Exists(file) && throwExceptionOnFileExists)
                {
                    throw new IOException("The file exists: " + file);
                }

                // Null data writes an empty file.
                File.WriteAllBytes(file, fildeData ?? new byte[0]);
                return file;
            }

            public string WriteFileToTempFolderUTF8(string fileName, string utf8Input, bool throwExceptionOnFileExists)
            {
                // Null text also writes an empty file; Encoding.UTF8.GetBytes writes no byte order
                // mark.
                return this.WriteFileToTempFolder(fileName, System.Text.Encoding.UTF8.GetBytes(utf8Input ?? string.Empty), throwExceptionOnFileExists);
            }
        }
    }
}
