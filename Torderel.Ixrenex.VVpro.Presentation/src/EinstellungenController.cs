/*
 * Works as the shared state between the settings pages and the settings mask, which arrives under
 * the EinstellungenMaske state key. Assigning the mask rebuilds the single-table DataSets that the
 * grids show. Selecting a row copies a representative, bank account or supplier into plain
 * properties. The matching Save method writes those properties back into the mask's list and adds
 * the id to that list's ToUpdate string, while the Delete methods remove entries and add ids to
 * the ToDelete string. Applicant and network properties read and write the mask directly. Every
 * change sets the dirty flag, which SaveEinstellungen clears after publishing the mask under the
 * EinstellungenSpeichern key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.Data;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.EventModel;
using Torderel.Ixrenex.DDMA.External.Interface;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Sdd.UI.ClientInterfaces;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller of the settings screen (EinstellungenView) and of its pages (applicant,
    /// representatives, bank accounts, suppliers, network). It works on the settings mask of the
    /// state "GUIAnbindung.EinstellungenMaske": the grids show its lists, the bound fields edit the
    /// selected entry, saving writes the entry back into the mask and publishes the mask again so
    /// that the business layer stores it.
    /// </summary>
    public sealed class EinstellungenController : Controller, IDisposable, IBuilderAware, INotifyPropertyChanged
    {
        /// <summary>
        /// The mask arrives through the State attribute on EinstellungenMaske under this key.
        /// </summary>
        private const string MaskeStateKey = "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.EinstellungenMaske";
        /// <summary>
        /// Registrierungsstatus returns this text for a finished registration, and
        /// selectedRepresentative compares against it to pick the status colour.
        /// </summary>
        private const string Vollstaendig = "vollständig";

        private readonly IMessageService messageService;
        private readonly ITorderelManager torderelManager;
        private readonly IDataManager dataManager;
        private readonly IEuvvLfUManager euvvLfUManager;
        /// <summary>
        /// Holds the page controls by node key. ShowRegistrierungsChecklisteAsync uses one of them
        /// to get onto the UI thread.
        /// </summary>
        private readonly Dictionary<string, Control> createdSmartParts = new Dictionary<string, Control>();
        private IEinstellungenMaske einstellungenMaske;
        /// <summary>
        /// Set by every mask edit and list change. Cleared only by SaveEinstellungen and
        /// SetEinstellungenNotDirty.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Starts as true, so the pages' change/apply button is enabled until
        /// EnableAendernSpeichern says otherwise.
        /// </summary>
        private bool aendernSpeichernAktiv = true;
        /// <summary>
        /// Null means the option has not been read or set yet. SaveEinstellungen writes only
        /// options that are not null, so untouched options are never rewritten.
        /// </summary>
        private bool? useDeprecatedSigning;
        private bool? useDeprecatedSha1Signing;

        /// <summary>
        /// Each DataSet holds one table whose column names the pages bind to. The first column is
        /// always the id that RemoveRows and the selection methods match on.
        /// </summary>
        public DataSet dsRepresentatives = NewDataSet("Id", "Name", "Straße", "PLZ", "Ort", "Land", "Standard", "BZSt-RegistrierungsProzessFortschritt", "Verknüpft");
        public DataSet dsBankaccounts = NewDataSet("Id", "Kontoinhaber", "IBAN", "BIC", "Kontowährung", "Kontotyp", "Locked", "Verknüpft");
        public DataSet dsSDDBankaccounts = NewDataSet("Id", "Kontoinhaber", "IBAN", "BIC", "Kontowährung", "Hauptkonto");
        public DataSet dsSupplier = NewDataSet("Id", "Favorit", "Name", "Straße", "PLZ", "Ort", "Land", "USt-IdNr.", "Locked", "Verknüpft");
        public DataSet dsNace = NewDataSet("Id", "Code", "Beschreibung");
        public DataSet dsZertifikate = NewDataSet("Id", "Bezeichnung", "PEM-Datei", "PPK-Datei");
        /// <summary>
        /// Rows are filled once in the constructor and never change afterwards.
        /// </summary>
        public DataSet dsSupplierCountrys = NewDataSet("Kürzel", "Land");
        public DataSet dsRefundCountrysGermanyOnly = NewDataSet("Kürzel", "Land");

        /// <summary>
        /// Each flag is cleared by the matching Save method once its entry has gone into the mask.
        /// </summary>
        public bool bNewBankkonto;
        public bool bNewLieferant;
        public bool bNewZustellvertreter;
        public int idBankkonto;
        public int idLieferant;
        public int idNewBankkonto;
        public int idNewLieferant;
        public bool isZustellvertreterLockDirty;

        [InjectionConstructor]
        public EinstellungenController([ServiceDependency] IMessageService messageService, [ServiceDependency] ITorderelManager torderelManager, [ServiceDependency] IDataManager dataManager, [ServiceDependency] IEuvvLfUManager euvvLfUManager)
        {
            this.messageService = messageService;
            this.torderelManager = torderelManager;
            this.dataManager = dataManager;
            this.euvvLfUManager = euvvLfUManager;
            // Starts as an empty list, so callers can add locks without a null check.
            this.ZVInBearbeitungLock = new List<ILock>();

            // The suppliers' countries: all countries of the data element inventory, as the receipt screen offers them.
            foreach (var value in dataManager.GetNewBelegMaskeDatenelemente().deCountryAll.SingleValues)
            {
                // Each country is stored as its internal value (the code column) with its display
                // text.
                dsSupplierCountrys.Tables[0].Rows.Add(value.InternalValue, value.DisplayString);
            }

            // The applicant page offers this single country. The EinstellungenMaske setter takes
            // its default country code from this row.
            dsRefundCountrysGermanyOnly.Tables[0].Rows.Add("DE", "Deutschland");
        }

        /// <summary>The settings work item gets the presentations of the screens' menu entries.</summary>
        void IBuilderAware.OnBuiltUp(string id)
        {
            if (this.WorkItem != null)
            {
                // Without a work item there is nothing to register with, so nothing happens.
                VVproPresentations.Register(this.WorkItem.Services.Get<IPresentationManager>(true), this.WorkItem);
            }
        }

        void IBuilderAware.OnTearingDown()
        {
        }

        /// <summary>
        /// The suppliers page's "suppliers from accounting": the import of IRW supplier accounts in
        /// the program's dialog, in a work item of its own; the suppliers it adds join the page.
        /// </summary>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.RunImportLieferantIRW", ThreadOption.UserInterface)]
        public void OnRunImportLieferantIRW(object sender, StateChangedEventArgs e)
        {
            // The import runs in a child work item of its own, so its controller, business logic
            // and view disappear again when it is terminated.
            var import = this.WorkItem.WorkItems.AddNew<UIWorkItem>();
            VVproPresentations.Register(this.WorkItem.Services.Get<IPresentationManager>(true), import);
            import.Run();
            var logic = import.Items.AddNew<VVproBusinessLogic>();
            // The business logic loads the fiscal years before the dialog opens.
            logic.LoadWirtschaftsjahre();

            // The dialog takes the controller of its work item (it creates none).
            import.Items.RegisterDependency(import.Items.AddNew<ImportLieferantIRWController>());
            // The dialog goes to the root's default dialog workspace, and to this work item's own
            // workspace when there is no root.
            var root = (UIWorkItem)(this.WorkItem.RootWorkItem ?? this.WorkItem);
            var dialogs = root.Workspaces.Get(PresentationModelConstants.DefaultDialogWorkspace);
            // The GUID suffix gives each import a fresh smart-part key, so a repeated import never
            // meets a key that is already taken.
            var view = import.Services.Get<ISmartPartManager>(true).AddNewSmartPart(typeof(ImportLieferantIRWView).FullName + "." + Guid.NewGuid().ToString("N"), typeof(ImportLieferantIRWView), import);
            dialogs.Show(view);

            // The dialog is modal: the import is done when it is closed.
            if (this.einstellungenMaske != null)
            {
                // The mask's supplier list is replaced by the one freshly read through the
                // business logic, and the grid is rebuilt from it.
                this.einstellungenMaske.Supplier = logic.LoadEinstellungen().Supplier;
                this.FillSupplier();
            }

            import.Terminate();
        }

        /// <summary>
        /// The SDD bank accounts screen closes once the accounts it hands over are stored: the bank
        /// accounts page adds the client's accounts it does not list yet (those it is deleting left out).
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.SDDBankkontoAnzeigenSchliessen", ThreadOption.UserInterface)]
        public void OnSddBankkontenUebernommen(object sender, EventArgs e)
        {
            if (this.einstellungenMaske == null)
            {
                return;
            }

            // This holds the ids already in the mask plus those waiting for deletion. Example:
            // accounts 3 and 5 with "7" pending deletion give {3, 5, 7}, so of the client's active
            // accounts 3, 5, 7 and 9 only account 9 is added.
            var listed = new HashSet<string>(this.Bankaccounts().Select(b => b.Id.ToString()).Concat((this.einstellungenMaske.BankaccountsToDelete ?? string.Empty).Split(';')));
            // The assignment expression creates and attaches an empty list when the mask has none,
            // so AddRange always has a list to extend.
            var accounts = this.einstellungenMaske.Bankaccounts ?? (this.einstellungenMaske.Bankaccounts = new List<IBankAccount>());
            accounts.AddRange(ObjectCopyManager.ActiveBankAccounts(this.dataManager, this.torderelManager.CurrentContext.InternalMandantId).Where(b => !listed.Contains(b.Id.ToString())));
            this.FillBankaccounts();
        }

        /// <summary>The applicant pages' "import from master data": the applicant's fields from the client's SDD addressee (a client without master data changes nothing).</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.AntragstellerImportieren", ThreadOption.UserInterface)]
        public void OnAntragstellerImportieren(object sender, EventArgs e)
        {
            Guid sddMandant;
            // A client GUID that cannot be parsed gives a null addressee, and then the method
            // changes nothing.
            var adressat = Guid.TryParse(this.torderelManager.CurrentContext.SddMandantGuid, out sddMandant) ? this.SddAdressat(sddMandant) : null;
            if (adressat != null)
            {
                // These setters write into the mask and set the dirty flag. OnPropertiesChanged
                // then refreshes every bound field.
                this.AntragstellerName = SddName(adressat);
                this.AntragstellerStrasse = adressat.Strasse;
                this.AntragstellerPLZ = adressat.Plz;
                this.AntragstellerOrt = adressat.Ortsname;
                this.AntragstellerTelefonnummer = adressat.Telefonnummer;
                this.AntragstellerEmail = adressat.EMailAdresse;
                this.AntragstellerSteuernummer = adressat.Steuernummer;
                this.AntragstellerUstID = OhneDE(adressat.UStIdNummer);
                this.OnPropertiesChanged();
            }
        }

        /// <summary>The representatives page's "import from master data": the addressee the user picks in the master data fills the representative being entered.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.ZustellvertreterImportieren", ThreadOption.UserInterface)]
        public void OnZustellvertreterImportieren(object sender, EventArgs e)
        {
            // ShowAdressatBrowsing lets the user pick an addressee, and the returned id is looked
            // up in the master data.
            var adressat = this.SddAdressat(this.torderelManager.ShowAdressatBrowsing(this.Services<IWindowPresentationService>()));
            if (adressat != null)
            {
                // The Zustellvertreter properties live only on the controller. The mask gets them
                // later, when SaveRepresentative runs.
                this.ZustellvertreterName = SddName(adressat);
                this.ZustellvertreterStrasse = adressat.Strasse;
                this.ZustellvertreterPLZ = adressat.Plz;
                this.ZustellvertreterOrt = adressat.Ortsname;
                this.ZustellvertreterCountry = adressat.Land;
                this.ZustellvertreterTelefonnummer = adressat.Telefonnummer;
                this.ZustellvertreterEmail = adressat.EMailAdresse;
                this.ZustellvertreterSteuernummer = adressat.Steuernummer;
                this.ZustellvertreterUstID = OhneDE(adressat.UStIdNummer);
                this.OnPropertiesChanged();
            }
        }

        /// <summary>The SDD addressee's master data, null where there are none.</summary>
        private ISddAdressat SddAdressat(Guid id) => this.torderelManager.GetSddAdressData(id, this.Services<ISddAccess>()).FirstOrDefault(a => a.State != SddAdressatState.Deleted);

        /// <summary>The VAT id as the "USt-IdNr." field takes it: without the "DE" it shows before it.</summary>
        private static string OhneDE(string ustId) => ustId != null && ustId.StartsWith("DE") ? ustId.Substring(2) : ustId;

        /// <summary>A company's name, else the person's first and last name.</summary>
        private static string SddName(ISddAdressat adressat) => adressat.Firmenname ?? (adressat.Vorname + " " + adressat.Nachname).Trim();

        #region Properties

        /// <summary>The settings mask the screen edits.</summary>
        [State(MaskeStateKey)]
        public IEinstellungenMaske EinstellungenMaske
        {
            get { return this.einstellungenMaske; }
            set
            {
                this.einstellungenMaske = value;

                // The applicant is in Germany, the one country the applicant page offers.
                if (value != null && string.IsNullOrEmpty(value.ApplicantCountry))
                {
                    // This is the code of the only row in the Germany-only country table.
                    value.ApplicantCountry = (string)this.dsRefundCountrysGermanyOnly.Tables[0].Rows[0][0];
                }

                // Every page grid is rebuilt from the new mask.
                this.FillFromMaske();

                // The company version's applicant page shows (and its checklist takes) the client's fixed representative, the mask's one.
                if (this.euvvLfUManager.LfUModusAktiv)
                {
                    // When the mask has no representatives, the id is null, nothing matches, and
                    // the representative fields keep their values.
                    this.selectedRepresentative(this.Representatives().FirstOrDefault()?.idRepresentative);
                }
            }
        }

        /// <summary>The page to open first (node key of the tree).</summary>
        public string Parameter
        {
            // Null until a mask has arrived.
            get { return this.einstellungenMaske != null ? this.einstellungenMaske.Parameter : null; }
        }

        public bool bDirty
        {
            get { return this.dirty; }
        }

        public bool AendernSpeichernAktiv
        {
            get { return this.aendernSpeichernAktiv; }
        }

        /// <summary>
        /// BankverbindungView reads this to decide whether its boxes are editable. The
        /// Enable/DisableBankverbindungInput methods set it and raise BankverbindungChanged.
        /// </summary>
        public bool BankkontoInAenderung { get; set; }
        public bool LieferantInAenderung { get; set; }
        public bool ZustellvertreterInAenderung { get; set; }

        public int IdZustellvertreter { get; set; }
        public int IdNewZustellvertreter { get; set; }
        public int? IdZertifikatToDelete { get; set; }

        public List<ILock> ZVInBearbeitungLock { get; set; }
        public ILock ZVSendetLock { get; set; }

        // Applicant (Antragsteller)
        public string AntragstellerName { get { return Maske(m => m.ApplicantNameFree); } set { SetMaske(m => m.ApplicantNameFree = value); } }
        public string AntragstellerStrasse { get { return Maske(m => m.ApplicantStreet); } set { SetMaske(m => m.ApplicantStreet = value); } }
        public string AntragstellerHausnummer { get { return Maske(m => m.ApplicantBuildingIdentifier); } set { SetMaske(m => m.ApplicantBuildingIdentifier = value); } }
        public string AntragstellerPLZ { get { return Maske(m => m.ApplicantPostCode); } set { SetMaske(m => m.ApplicantPostCode = value); } }
        public string AntragstellerOrt { get { return Maske(m => m.ApplicantCity); } set { SetMaske(m => m.ApplicantCity = value); } }
        public string AntragstellerCountry { get { return Maske(m => m.ApplicantCountry); } set { SetMaske(m => m.ApplicantCountry = value); } }
        public string AntragstellerEmail { get { return Maske(m => m.ApplicantEmailAddress); } set { SetMaske(m => m.ApplicantEmailAddress = value); } }
        public string AntragstellerTelefonnummer { get { return Maske(m => m.ApplicantTelephoneNumber); } set { SetMaske(m => m.ApplicantTelephoneNumber = value); } }
        public string AntragstellerSteuernummer { get { return Maske(m => m.ApplicantTaxReferenceNumber); } set { SetMaske(m => m.ApplicantTaxReferenceNumber = value); } }
        public string AntragstellerUstID { get { return Maske(m => m.ApplicantVATIdentificationNumber); } set { SetMaske(m => m.ApplicantVATIdentificationNumber = value); } }
        /// <summary>
        /// Unlike the plain mask properties, this one raises PropertyChanged for itself, so
        /// controls bound to it update at once.
        /// </summary>
        public bool AntragstellerUseDefaultProRata { get { return this.einstellungenMaske != null && this.einstellungenMaske.ApplicantUseDefaultProRata; } set { SetMaske(m => m.ApplicantUseDefaultProRata = value); this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.AntragstellerUseDefaultProRata))); } }
        /// <summary>
        /// Null when there is no mask or no value in the mask.
        /// </summary>
        public decimal? AntragstellerDefaultProRataValue { get { return this.einstellungenMaske != null ? this.einstellungenMaske.ApplicantDefaultProRataValue : null; } set { SetMaske(m => m.ApplicantDefaultProRataValue = value); } }

        // Registration with the BZSt
        public string BZStNr { get; set; }
        public string BZStAccountId { get; set; }
        public string RegistrierungsProzessStatusText { get; set; }
        /// <summary>
        /// Starts as the normal text colour. It turns green or red only once a representative is
        /// selected.
        /// </summary>
        public Color RegistrierungsProzessStatusFarbe { get; set; } = SystemColors.ControlText;

        // Representative (Zustellvertreter) being edited
        public string ZustellvertreterName { get; set; }
        public string ZustellvertreterStrasse { get; set; }
        public string ZustellvertreterHausnummer { get; set; }
        public string ZustellvertreterPLZ { get; set; }
        public string ZustellvertreterOrt { get; set; }
        public string ZustellvertreterCountry { get; set; }
        public string ZustellvertreterEmail { get; set; }
        public string ZustellvertreterTelefonnummer { get; set; }
        public string ZustellvertreterSteuernummer { get; set; }
        public string ZustellvertreterUstID { get; set; }
        public string ZustellvertreterUstIdCountryCode { get; set; }
        public bool DefaultZustellvertreter { get; set; }

        // Supplier (Lieferant) being edited
        public string LieferantName { get; set; }
        public string LieferantStrasse { get; set; }
        public string LieferantHausnummer { get; set; }
        public string LieferantPLZ { get; set; }
        public string LieferantOrt { get; set; }
        public string LieferantCountry { get; set; }
        public string LieferantUStID { get; set; }
        public bool LieferantFavorit { get; set; }

        // Bank account being edited (the bank accounts page's entry page)
        public string BankkontoInhaber { get; set; }
        public string BankkontoIBAN { get; set; }
        public string BankkontoBIC { get; set; }
        public string BankkontoWaehrung { get; set; }

        /// <summary>The bank account being edited was chosen, cleared, or opened or closed for input.</summary>
        public event EventHandler BankverbindungChanged;

        // Network settings
        public bool UseProxy { get { return this.einstellungenMaske != null && this.einstellungenMaske.UseProxy; } set { SetMaske(m => m.UseProxy = value); this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.UseProxy))); } }
        public string ProxyAddress { get { return Maske(m => m.ProxyAddress); } set { SetMaske(m => m.ProxyAddress = value); } }
        public string ProxyPort { get { return Maske(m => m.ProxyPort); } set { SetMaske(m => m.ProxyPort = value); } }
        public string ProxyUsername { get { return Maske(m => m.ProxyUsername); } set { SetMaske(m => m.ProxyUsername = value); } }
        public string ProxyPasswort { get { return Maske(m => m.ProxyPasswort); } set { SetMaske(m => m.ProxyPasswort = value); } }

        #endregion

        #region Pages

        /// <summary>Creates the page view once and keeps it under the node key.</summary>
        public void CreateSmartPart(string key, Type viewType)
        {
            // A key that already exists is left as it is, so calling this again for the same page
            // does nothing.
            if (this.WorkItem.SmartParts.Contains(key))
            {
                return;
            }

            var smartPart = this.WorkItem.Services.Get<ISmartPartManager>(true).AddNewSmartPart(key, viewType, (UIWorkItem)this.WorkItem);
            // The key records the smart part itself when it is a Control, else its platform
            // object, or null when it is neither.
            this.createdSmartParts[key] = smartPart as Control ?? (smartPart?.PlatformObject as Control);
        }

        /// <summary>Closes the extra views opened from a page (bank connection, SDD accounts, registration checklist).</summary>
        public void CloseAdditionalLoadedSmartParts()
        {
            // Only these three extra views are closed. The page views created by CreateSmartPart
            // for tree nodes stay open.
            foreach (var key in new[] { "Bankverbindung", "EinstellungenBankkontenSDD", "Registrierungsprozess" })
            {
                if (this.WorkItem.SmartParts.Contains(key))
                {
                    var smartPart = this.WorkItem.SmartParts[key];
                    foreach (var workspace in this.WorkItem.Workspaces.Select(w => w.Value))
                    {
                        if (workspace.SmartParts.Contains(smartPart))
                        {
                            // A view can sit in more than one workspace, so every workspace is
                            // checked.
                            workspace.Close(smartPart);
                        }
                    }

                    // After removal, the next CreateSmartPart under the same key builds a fresh
                    // view.
                    this.WorkItem.SmartParts.Remove(smartPart);
                }
            }
        }

        /// <summary>Shows the bank connection's entry page (the bank account being edited) in the page's workspace.</summary>
        public void LoadBankverbindungSmartPart(object bankverbindung)
        {
            this.CreateSmartPart("Bankverbindung", typeof(BankverbindungView));
            ((IWorkspace)bankverbindung).Show(this.WorkItem.SmartParts["Bankverbindung"]);
        }

        public void ShowRegistrierungsCheckliste()
        {
            // Setting this state key to the selected representative's id is how the checklist is
            // requested.
            this.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.RegistrierungsCheckliste"] = this.IdZustellvertreter;
        }

        public void ShowRegistrierungsChecklisteAsync()
        {
            // BeginInvoke on a page control queues the request on that control's UI thread, so it
            // runs after the current message is handled. Without a control that has a handle, the
            // request runs at once on the calling thread.
            var control = this.createdSmartParts.Values.FirstOrDefault();
            if (control != null && control.IsHandleCreated)
            {
                control.BeginInvoke(new Action(this.ShowRegistrierungsCheckliste));
            }
            else
            {
                this.ShowRegistrierungsCheckliste();
            }
        }

        public void ShowDDMASettingsDialog()
        {
            Services<IDDMAManager>();
            MessageBox.Show("Die Einstellungen des Dokumentenmanagements werden im Dokumentenmanagement selbst gepflegt.", "EU-Vorsteuervergütung", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public bool IsDDMAInstalled()
        {
            var ddma = Services<IDDMAManager>();
            // Services returns null without a work item or service, and then DDMA counts as not
            // installed.
            return ddma != null && ddma.IsDDMAInstalled();
        }

        #endregion

        #region Dirty handling

        public void SetEinstellungenDirty(string page)
        {
            // Any page marks the whole screen dirty. The page name plays no part.
            this.dirty = true;
        }

        public void SetEinstellungenNotDirty()
        {
            this.dirty = false;
        }

        /// <summary>The pages' "Ändern"/"Übernehmen" button (bound to <see cref="AendernSpeichernAktiv"/>) enabled or not.</summary>
        public void EnableAendernSpeichern(bool enable)
        {
            this.aendernSpeichernAktiv = enable;
            // Raising PropertyChanged refreshes the buttons bound to AendernSpeichernAktiv.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.AendernSpeichernAktiv)));
        }

        /// <summary>Publishes the mask so the business layer stores it.</summary>
        public void SaveEinstellungen()
        {
            if (this.einstellungenMaske != null)
            {
                // The company version's BZSt number and account id (of the applicant page) go with the fixed representative.
                if (this.euvvLfUManager.LfUModusAktiv)
                {
                    // SaveRepresentative must run before publishing, so that the mask being
                    // published already holds the representative's fields.
                    this.SaveRepresentative();
                }

                // The mask is published only when one is present. The signing options below are
                // written in either case.
                this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.EinstellungenSpeichern"] = this.einstellungenMaske;
            }

            // The hidden signing options of the network page (Ctrl+Alt+F7), once shown.
            this.SaveOption(this.useDeprecatedSigning, Einstellungen.UseDeprecatedSigning);
            this.SaveOption(this.useDeprecatedSha1Signing, Einstellungen.UseDeprecatedSha1Algo);

            // Dirty is cleared even when no mask was present to publish.
            this.dirty = false;
        }

        #endregion

        #region Applicant

        /// <summary>
        /// Rebuilds all grids from the mask, then refreshes every bound field, for use once the
        /// data elements are available.
        /// </summary>
        public void LoadAntragstellerAfterDataelements()
        {
            this.FillFromMaske();
            this.OnPropertiesChanged();
        }

        public int GetNaceCount()
        {
            return this.dsNace.Tables[0].Rows.Count;
        }

        /// <summary>At most fifteen business activities may be given, as in their choice.</summary>
        public bool MaxNaceReached()
        {
            // The message shows the limit, and true tells the caller not to add another activity.
            if (this.GetNaceCount() >= Globals.Limits.MaxUnternehmensbeschreibungen)
            {
                this.messageService.ShowModal(this.torderelManager.IRWPlugInModeEnabled, "EVV00071", Globals.Limits.MaxUnternehmensbeschreibungen);
                return true;
            }

            return false;
        }

        /// <summary>The applicant pages' "add business activity" (and a listed one to change): the choice of the business activities, as an application's link opens it.</summary>
        [StateChanged(Globals.StateKeys.ShowNACEAuswaehlen, ThreadOption.UserInterface)]
        [StateChanged(Globals.StateKeys.ShowNACEfromVATRefundApp, ThreadOption.UserInterface)]
        public void OnShowNace(object sender, StateChangedEventArgs e)
        {
            // The main work item opens the selection, with this work item and the event passed on.
            // Without a main work item nothing opens.
            this.WorkItem.RootWorkItem.WorkItems.FindByType<VVproMainWorkItem>().FirstOrDefault()?.OpenAuswahl(this.WorkItem, e);
        }

        /// <summary>The business activities chosen there join the applicant's.</summary>
        [StateChanged(Globals.StateKeys.AddNACEToVATRefundApp, ThreadOption.UserInterface)]
        public void OnAddNace(object sender, StateChangedEventArgs e)
        {
            // Only a List of structNACE is accepted as the new value. Any other value, or a
            // missing mask, is ignored.
            if (this.einstellungenMaske != null && e.NewValue is List<structNACE> chosen)
            {
                // AntragNeuController.AddNace merges the chosen activities into the mask's list.
                // The grid is then rebuilt from that result.
                this.einstellungenMaske.NaceCodes = AntragNeuController.AddNace(this.dataManager, this.einstellungenMaske.NaceCodes, chosen);
                this.FillNace();
                this.dirty = true;
            }
        }

        public void LoadNace(string id)
        {
            // The activities listed for the id are looked up in the grid's DataSet and published
            // under this state key.
            this.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.ShowNACEfromVATRefundApp"] = AntragNeuController.ListedNace(this.dsNace, id);
        }

        public void RemoveNace(List<string> ids)
        {
            // The rows leave the grid and the mask together. No delete list is written for
            // activities.
            RemoveRows(this.dsNace, ids);
            if (this.einstellungenMaske != null && this.einstellungenMaske.NaceCodes != null)
            {
                this.einstellungenMaske.NaceCodes.RemoveAll(n => ids.Contains(n.Id.ToString()));
            }

            this.dirty = true;
        }

        #endregion

        #region Representatives

        public void selectedRepresentative(object id)
        {
            // Ids are compared as strings, so the grid may pass either a number or its text. An
            // unknown id returns without changing anything.
            var representative = this.Representatives().FirstOrDefault(r => r.idRepresentative.ToString() == Convert.ToString(id));
            if (representative == null)
            {
                return;
            }

            this.IdZustellvertreter = representative.idRepresentative;
            this.ZustellvertreterName = representative.RepresentativeNameFree;
            this.ZustellvertreterStrasse = representative.RepresentativeStreet;
            this.ZustellvertreterHausnummer = representative.RepresentativeBuildingIdentifier;
            this.ZustellvertreterPLZ = representative.RepresentativePostCode;
            this.ZustellvertreterOrt = representative.RepresentativeCity;
            this.ZustellvertreterCountry = representative.RepresentativeCountry;
            this.ZustellvertreterEmail = representative.RepresentativeEmailAddress;
            this.ZustellvertreterTelefonnummer = representative.RepresentativeTelephoneNumber;
            this.ZustellvertreterSteuernummer = representative.RepresentativeTaxReferenceNumber;
            this.ZustellvertreterUstID = representative.RepresentativeVATIdentificationNumber;
            this.BZStNr = representative.BZStNr;
            this.BZStAccountId = representative.BZStAccountId;
            this.DefaultZustellvertreter = representative.DefaultZustellvertreter;
            // All stored registration steps are read, and only this representative's steps count.
            this.RegistrierungsProzessStatusText = Registrierungsstatus(this.dataManager.ReadAllBZStRegistrierungsprozess(), representative.idRepresentative);
            // Green only for "vollständig"; every other status is red.
            this.RegistrierungsProzessStatusFarbe = this.RegistrierungsProzessStatusText == Vollstaendig ? Color.Green : Color.Red;
            this.OnPropertiesChanged();
        }

        /// <summary>The representative's BZSt registration among the stored steps: complete once all its steps are done.</summary>
        private static string Registrierungsstatus(IEnumerable<IBZStRegistrierungsprozess> prozesse, int idRepresentative)
        {
            var schritte = VVproBusinessLogic.Registrierungsstatus(prozesse, idRepresentative);
            // The status is "vollständig" only when all six steps are done. A single missing step
            // makes it "unvollständig".
            return schritte.Schritt1_BopRegistrierungErfolgt && schritte.Schritt2_ElsterRegistrierungErfolgt && schritte.Schritt3_ElsterBasisKontoAktiviert
                && schritte.Schritt4_ErstmalligerElsterPortalLogin && schritte.Schritt5_AntragELMA5Freischaltung && schritte.Schritt6_ELMA5ZertifikatGeneriert ? Vollstaendig : "unvollständig";
        }

        public void SaveRepresentative()
        {
            if (this.einstellungenMaske == null)
            {
                return;
            }

            // When the mask has no representative with this id, a new one is created with the id
            // and added to the list, which is created first if missing.
            var representative = this.Representatives().FirstOrDefault(r => r.idRepresentative == this.IdZustellvertreter);
            if (representative == null)
            {
                representative = this.DataManager().GetNewMaskeRepresentativesList();
                representative.idRepresentative = this.IdZustellvertreter;
                if (this.einstellungenMaske.Representatives == null)
                {
                    this.einstellungenMaske.Representatives = new List<IMaskeRepresentatives>();
                }

                this.einstellungenMaske.Representatives.Add(representative);
            }

            representative.RepresentativeNameFree = this.ZustellvertreterName;
            representative.RepresentativeStreet = this.ZustellvertreterStrasse;
            representative.RepresentativeBuildingIdentifier = this.ZustellvertreterHausnummer;
            representative.RepresentativePostCode = this.ZustellvertreterPLZ;
            representative.RepresentativeCity = this.ZustellvertreterOrt;
            representative.RepresentativeCountry = this.ZustellvertreterCountry;
            representative.RepresentativeEmailAddress = this.ZustellvertreterEmail;
            representative.RepresentativeTelephoneNumber = this.ZustellvertreterTelefonnummer;
            representative.RepresentativeTaxReferenceNumber = this.ZustellvertreterSteuernummer;
            representative.RepresentativeVATIdentificationNumber = this.ZustellvertreterUstID;
            representative.BZStNr = this.BZStNr;
            representative.BZStAccountId = this.BZStAccountId;
            representative.DefaultZustellvertreter = this.DefaultZustellvertreter;
            // AppendId adds the id only once, however often the same representative is saved.
            this.einstellungenMaske.RepresentativesToUpdate = AppendId(this.einstellungenMaske.RepresentativesToUpdate, representative.idRepresentative);
            this.bNewZustellvertreter = false;
            this.dirty = true;
            // The grid is rebuilt so that it shows the saved values.
            this.FillRepresentatives();
        }

        public void DeleteRepresentatives(List<string> ids)
        {
            if (this.einstellungenMaske?.Representatives != null)
            {
                // Matching is by the id's string form, the same form the grid rows use.
                this.einstellungenMaske.Representatives.RemoveAll(r => ids.Contains(r.idRepresentative.ToString()));
                // The old list and the new ids are joined with empty parts left out. Example: null
                // plus ids 2 and 4 gives "2;4", and "1" plus the same gives "1;2;4". Ids are not
                // de-duplicated.
                this.einstellungenMaske.RepresentativesToDelete = string.Join(";", new[] { this.einstellungenMaske.RepresentativesToDelete }.Concat(ids).Where(s => !string.IsNullOrEmpty(s)));
            }

            // The grid rows go even when the mask has no representative list.
            RemoveRows(this.dsRepresentatives, ids);
            this.dirty = true;
        }

        public void ResetRegistrierungsFortschritt()
        {
            // Neither value raises PropertyChanged, so bound fields show the reset only at the
            // next full refresh.
            this.RegistrierungsProzessStatusText = string.Empty;
            this.RegistrierungsProzessStatusFarbe = SystemColors.ControlText;
        }

        public void SetZertifikatToDelete(List<string> ids)
        {
            int id;
            // Only the first id counts. An empty list, a null list or an id that does not parse
            // clears the certificate to delete.
            this.IdZertifikatToDelete = ids != null && ids.Count > 0 && int.TryParse(ids[0], out id) ? id : (int?)null;
            var representative = this.Representatives().FirstOrDefault(r => r.idRepresentative == this.IdZustellvertreter);
            if (representative != null)
            {
                // The choice is also copied onto the selected representative in the mask, so it is
                // published with the mask.
                representative.IdZertifikatToDelete = this.IdZertifikatToDelete;
            }
        }

        public void RemoveZertifikat(List<string> ids)
        {
            // Only the certificate grid changes here. The deletion itself travels as
            // IdZertifikatToDelete.
            RemoveRows(this.dsZertifikate, ids);
            this.dirty = true;
        }

        #endregion

        #region Bank accounts

        public void selectedBankaccount(object id)
        {
            // The match is by string id, as for representatives. An unknown id leaves the fields
            // and the view as they are.
            var account = this.Bankaccounts().FirstOrDefault(b => b.Id.ToString() == Convert.ToString(id));
            if (account != null)
            {
                this.idBankkonto = account.Id;
                this.BankkontoInhaber = account.OwnerName;
                this.BankkontoIBAN = account.IBAN;
                this.BankkontoBIC = account.BIC;
                this.BankkontoWaehrung = account.Currency;
                // The bank fields raise no PropertyChanged, so the view re-reads them through this
                // event.
                this.BankverbindungChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The account being edited into the mask (a new one, of a negative id, added to it).</summary>
        public void SaveBankkonto()
        {
            if (this.einstellungenMaske != null)
            {
                // Account ids are looked up in the mask's list, and an id not found there makes a
                // new account.
                var account = this.Bankaccounts().FirstOrDefault(b => b.Id == this.idBankkonto);
                if (account == null)
                {
                    account = this.DataManager().GetNewBankAccount();
                    account.Id = this.idBankkonto;
                    if (this.einstellungenMaske.Bankaccounts == null)
                    {
                        this.einstellungenMaske.Bankaccounts = new List<IBankAccount>();
                    }

                    this.einstellungenMaske.Bankaccounts.Add(account);
                }

                account.OwnerName = this.BankkontoInhaber;
                account.IBAN = this.BankkontoIBAN;
                account.BIC = this.BankkontoBIC;
                account.Currency = this.BankkontoWaehrung;
                // The id is added to BankaccountsToUpdate once, with no duplicates.
                this.einstellungenMaske.BankaccountsToUpdate = AppendId(this.einstellungenMaske.BankaccountsToUpdate, this.idBankkonto);
            }

            // These run even without a mask. The grid is then rebuilt empty, because
            // Bankaccounts() yields nothing.
            this.bNewBankkonto = false;
            this.dirty = true;
            this.FillBankaccounts();
        }

        public void DeleteBankkonten(List<string> ids)
        {
            if (this.einstellungenMaske?.Bankaccounts != null)
            {
                // The removal and the ToDelete join work as in DeleteRepresentatives.
                // OnSddBankkontenUebernommen reads this list so that deleted accounts are not
                // added back.
                this.einstellungenMaske.Bankaccounts.RemoveAll(b => ids.Contains(b.Id.ToString()));
                this.einstellungenMaske.BankaccountsToDelete = string.Join(";", new[] { this.einstellungenMaske.BankaccountsToDelete }.Concat(ids).Where(s => !string.IsNullOrEmpty(s)));
            }

            RemoveRows(this.dsBankaccounts, ids);
            this.dirty = true;
        }

        /// <summary>The mandatory fields of the account being edited (owner, IBAN, BIC) are given.</summary>
        public bool CheckBankverbindung()
        {
            // The currency is not required. Whitespace alone counts as empty.
            return new[] { this.BankkontoInhaber, this.BankkontoIBAN, this.BankkontoBIC }.All(v => !string.IsNullOrWhiteSpace(v));
        }

        /// <summary>The IBAN check digits (ISO 13616, mod 97) of the account being edited; a wrong IBAN is told.</summary>
        public bool CheckIbanIsValidWithCurrentBlzAndKontonummer()
        {
            // An empty IBAN passes here and is left to CheckBankverbindung.
            if (string.IsNullOrWhiteSpace(this.BankkontoIBAN))
            {
                return true;
            }

            // Spaces are removed and letters upper-cased before the check, so "de 12" is checked
            // as "DE12".
            var iban = this.BankkontoIBAN.Replace(" ", string.Empty).ToUpperInvariant();
            if (iban.Length < 5)
            {
                Inform("Die IBAN ist ungültig.");
                return false;
            }

            // The first four characters (country and check digits) move to the end, and the string
            // is then reduced modulo 97 one character at a time.
            var rearranged = iban.Substring(4) + iban.Substring(0, 4);
            var remainder = 0;
            foreach (var c in rearranged)
            {
                // Letters count as 10 to 35. Such a two-digit value shifts the remainder by two
                // places, so it is multiplied by 100. Example: "DE" from 0 gives D (13) → 13, then
                // E (14) → (1300 + 14) % 97 = 53.
                var value = char.IsDigit(c) ? c - '0' : c - 'A' + 10;
                remainder = value > 9 ? ((remainder * 100) + value) % 97 : ((remainder * 10) + value) % 97;
            }

            // The IBAN is valid only when the remainder is exactly 1. The message is shown before
            // false is returned.
            if (remainder != 1)
            {
                Inform("Die IBAN ist ungültig.");
            }

            return remainder == 1;
        }

        public void EnableBankverbindungInput()
        {
            this.BankkontoInAenderung = true;
            this.BankverbindungChanged?.Invoke(this, EventArgs.Empty);
        }

        public void DisableBankverbindungInput()
        {
            this.BankkontoInAenderung = false;
            this.BankverbindungChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Suppliers

        public void selectedSupplier(object id)
        {
            var supplier = this.Suppliers().FirstOrDefault(s => s.Id.ToString() == Convert.ToString(id));
            if (supplier == null)
            {
                return;
            }

            this.idLieferant = supplier.Id;
            this.LieferantName = supplier.NameFree;
            this.LieferantStrasse = supplier.Street;
            this.LieferantHausnummer = supplier.BuildingIdentifier;
            this.LieferantPLZ = supplier.PostCode;
            this.LieferantOrt = supplier.City;
            this.LieferantCountry = supplier.CountryCode;
            this.LieferantUStID = supplier.UstID;
            this.LieferantFavorit = supplier.isFavorite;
            this.OnPropertiesChanged();
        }

        public void SaveLieferant()
        {
            if (this.einstellungenMaske == null)
            {
                return;
            }

            var supplier = this.Suppliers().FirstOrDefault(s => s.Id == this.idLieferant);
            if (supplier == null)
            {
                supplier = this.DataManager().GetNewMaskeSupplierList();
                supplier.Id = this.idLieferant;
                if (this.einstellungenMaske.Supplier == null)
                {
                    this.einstellungenMaske.Supplier = new List<IMaskeSupplierList>();
                }

                this.einstellungenMaske.Supplier.Add(supplier);
            }

            supplier.NameFree = this.LieferantName;
            supplier.Street = this.LieferantStrasse;
            supplier.BuildingIdentifier = this.LieferantHausnummer;
            supplier.PostCode = this.LieferantPLZ;
            supplier.City = this.LieferantOrt;
            supplier.CountryCode = this.LieferantCountry;
            supplier.UstID = this.LieferantUStID;
            supplier.isFavorite = this.LieferantFavorit;
            this.einstellungenMaske.SupplierToUpdate = AppendId(this.einstellungenMaske.SupplierToUpdate, supplier.Id);
            this.bNewLieferant = false;
            this.dirty = true;
            this.FillSupplier();
        }

        public void DeleteLieferanten(List<string> ids)
        {
            if (this.einstellungenMaske?.Supplier != null)
            {
                this.einstellungenMaske.Supplier.RemoveAll(s => ids.Contains(s.Id.ToString()));
                this.einstellungenMaske.SupplierToDelete = string.Join(";", new[] { this.einstellungenMaske.SupplierToDelete }.Concat(ids).Where(s => !string.IsNullOrEmpty(s)));
            }

            RemoveRows(this.dsSupplier, ids);
            this.dirty = true;
        }

        public void ClearAllInputFields()
        {
            // Only the supplier, representative and bank fields are cleared. Ids, applicant data
            // and the mask stay as they are.
            this.LieferantName = this.LieferantStrasse = this.LieferantHausnummer = this.LieferantPLZ = this.LieferantOrt = this.LieferantCountry = this.LieferantUStID = null;
            this.LieferantFavorit = false;
            this.ZustellvertreterName = this.ZustellvertreterStrasse = this.ZustellvertreterHausnummer = this.ZustellvertreterPLZ = this.ZustellvertreterOrt = null;
            this.ZustellvertreterCountry = this.ZustellvertreterEmail = this.ZustellvertreterTelefonnummer = this.ZustellvertreterSteuernummer = this.ZustellvertreterUstID = null;
            this.DefaultZustellvertreter = false;
            this.BankkontoInhaber = this.BankkontoIBAN = this.BankkontoBIC = this.BankkontoWaehrung = null;
            // The bank view refreshes through this event. The other pages get no PropertyChanged
            // here.
            this.BankverbindungChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool IsDeleteAllowed()
        {
            // Without a manager, deleting is always allowed.
            return this.torderelManager == null || this.torderelManager.IstLoeschenUebermittelterDatenErlaubt(true);
        }

        #endregion

        #region Global settings

        public string GetMaxNumberOfTabs()
        {
            return this.WorkItem.Services.Get<IMaxOpenTabsService>(true).GetMaxTabCount().ToString();
        }

        public void SetMaxNumberOfTabs(string text)
        {
            int value;
            // Text that is not a number is ignored, and the current limit stays.
            if (int.TryParse(text, out value))
            {
                this.WorkItem.Services.Get<IMaxOpenTabsService>(true).SetMaxTabCount(value);
            }
        }

        public bool GetUseDeprecatedSigning() { return this.StoredOption(ref this.useDeprecatedSigning, Einstellungen.UseDeprecatedSigning); }
        /// <summary>
        /// Setting the value only records it. SaveEinstellungen writes it to the global settings.
        /// </summary>
        public void SetUseDeprecatedSigning(bool value) { this.useDeprecatedSigning = value; this.dirty = true; }
        public bool GetUseDeprecatedSha1Signing() { return this.StoredOption(ref this.useDeprecatedSha1Signing, Einstellungen.UseDeprecatedSha1Algo); }
        public void SetUseDeprecatedSHA1Signing(bool value) { this.useDeprecatedSha1Signing = value; this.dirty = true; }

        /// <summary>A hidden option as stored in the global settings, until it is changed here.</summary>
        private bool StoredOption(ref bool? option, Einstellungen key)
        {
            if (!option.HasValue)
            {
                // The comparison with "True" ignores case, so a missing or other stored value
                // reads as false. The result is cached in the field passed by ref.
                option = string.Equals(this.WorkItem.Services.Get<IVVproEinstellungenManager>(true).ReadEinstellung(EinstellungenScope.Global, key), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            }

            return option.Value;
        }

        private void SaveOption(bool? option, Einstellungen key)
        {
            if (option.HasValue)
            {
                this.WorkItem.Services.Get<IVVproEinstellungenManager>(true).WriteEinstellung(EinstellungenScope.Global, key, option.Value.ToString());
            }
        }

        #endregion

        #region Messages

        public bool ShowSomethingChangedMessage() => Ask("Es wurden Einstellungen geändert. Sollen die Änderungen gespeichert werden?");
        public bool ShowSomethingInChangeMessage() => Ask("Ein Eintrag wird gerade bearbeitet. Soll trotzdem gespeichert und geschlossen werden?");
        public bool ShowOverrideMessage() => Ask("Sollen die vorhandenen Daten überschrieben werden?");
        public bool ShowDeleteBankkontenMessage() => Ask("Sollen die markierten Bankkonten gelöscht werden?");
        public bool ShowDeleteLieferantenMessage() => Ask("Sollen die markierten Lieferanten gelöscht werden?");
        public bool ShowDeleteZustellvertreterMessage() => Ask("Sollen die markierten Zustellvertreter gelöscht werden?");
        public bool ShowCantChangeLieferantMessage() => Ask("Der Lieferant ist mit Belegen verknüpft. Soll er trotzdem geändert werden?");
        public void ShowCantDeleteBankkontoMessage() => Inform("Das Bankkonto ist mit einem Antrag verknüpft und kann nicht gelöscht werden.");
        public void ShowCantDeleteLieferantMessage() => Inform("Der Lieferant ist mit Belegen verknüpft und kann nicht gelöscht werden.");
        public void ShowCantDeleteRepresentativeMessage() => Inform("Der Zustellvertreter ist mit Anträgen verknüpft und kann nicht gelöscht werden.");
        public void ShowCantEditSendingRepresentativeMessage(string userName, string workStationName) => Inform("Der Zustellvertreter wird gerade von " + userName + " an " + workStationName + " zum Senden verwendet.");
        public void ShowMandatoryErrorMessage() => Inform("Bitte füllen Sie alle Pflichtfelder aus.");
        public void ShowProRataRateInvalidMessage() => Inform("Der Pro-rata-Satz muss zwischen 0 und 100 liegen.");
        public void ShowSteuernummerNotElsterMessage() => Inform("Die Steuernummer ist nicht im ELSTER-Format angegeben.");
        public void ShowSteuernummerUstIdEmptyMessage() => Inform("Bitte geben Sie die Steuernummer oder die USt-IdNr. an.");

        private static bool Ask(string text)
        {
            // Only the Yes button gives true. Closing the box counts as no.
            return MessageBox.Show(text, "EU-Vorsteuervergütung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private static void Inform(string text)
        {
            MessageBox.Show(text, "EU-Vorsteuervergütung", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Helpers

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The pages' bound fields show the controller's values again.</summary>
        private void OnPropertiesChanged()
        {
            // An empty property name tells the binding to re-read every property of the
            // controller.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public void Dispose()
        {
            // The dictionary only drops its references; the page controls themselves are not
            // disposed here.
            this.createdSmartParts.Clear();
        }

        private T Services<T>() where T : class
        {
            // Null until the controller has a work item.
            return this.WorkItem == null ? null : this.WorkItem.Services.Get<T>();
        }

        private IDataManager DataManager()
        {
            return this.WorkItem.Services.Get<IDataManager>(true);
        }

        private string Maske(Func<IEinstellungenMaske, string> get)
        {
            // Null for every field while no mask has arrived.
            return this.einstellungenMaske != null ? get(this.einstellungenMaske) : null;
        }

        private void SetMaske(Action<IEinstellungenMaske> set)
        {
            // Edits made before a mask arrives are dropped and do not mark the settings dirty.
            if (this.einstellungenMaske != null)
            {
                set(this.einstellungenMaske);
                this.dirty = true;
            }
        }

        /// <summary>
        /// These yield an empty sequence when the mask or its list is null, so callers can search
        /// them without null checks.
        /// </summary>
        private IEnumerable<IMaskeRepresentatives> Representatives() => this.einstellungenMaske?.Representatives ?? Enumerable.Empty<IMaskeRepresentatives>();
        private IEnumerable<IBankAccount> Bankaccounts() => this.einstellungenMaske?.Bankaccounts ?? Enumerable.Empty<IBankAccount>();
        private IEnumerable<IMaskeSupplierList> Suppliers() => this.einstellungenMaske?.Supplier ?? Enumerable.Empty<IMaskeSupplierList>();

        private void FillFromMaske()
        {
            this.FillRepresentatives();
            this.FillBankaccounts();
            this.FillSupplier();
            this.FillNace();
        }

        private void FillNace()
        {
            var nace = this.dsNace.Tables[0];
            // Clearing first rebuilds the table from scratch, so each Fill call shows exactly the
            // mask's current list.
            nace.Clear();
            foreach (var code in this.einstellungenMaske?.NaceCodes ?? new List<INaceCode>())
            {
                nace.Rows.Add(code.Id, code.Code, code.Beschreibung);
            }
        }

        private void FillRepresentatives()
        {
            var table = this.dsRepresentatives.Tables[0];
            table.Clear();
            // The stored registration steps are read once for all rows, not once per
            // representative.
            var prozesse = this.dataManager.ReadAllBZStRegistrierungsprozess();
            foreach (var r in this.Representatives())
            {
                // Mask fields are read only inside the loop, and the loop runs only when a mask
                // with representatives exists.
                table.Rows.Add(r.idRepresentative, r.RepresentativeNameFree, r.RepresentativeStreet, r.RepresentativePostCode, r.RepresentativeCity, r.RepresentativeCountry, r.DefaultZustellvertreter, Registrierungsstatus(prozesse, r.idRepresentative), Ja(this.einstellungenMaske.RepresentativesNoDelete, r.idRepresentative));
            }
        }

        private void FillBankaccounts()
        {
            var table = this.dsBankaccounts.Tables[0];
            table.Clear();
            foreach (var b in this.Bankaccounts())
            {
                // The Locked column comes from BankaccountsNoChange and the Verknüpft column from
                // BankaccountsNoDelete.
                table.Rows.Add(b.Id, b.OwnerName, b.IBAN, b.BIC, b.Currency, b.OwnerType, Ja(this.einstellungenMaske.BankaccountsNoChange, b.Id), Ja(this.einstellungenMaske.BankaccountsNoDelete, b.Id));
            }
        }

        private void FillSupplier()
        {
            var table = this.dsSupplier.Tables[0];
            table.Clear();
            foreach (var s in this.Suppliers())
            {
                // A favourite shows as an indented bullet. Non-favourites leave the Favorit column
                // empty.
                table.Rows.Add(s.Id, s.isFavorite ? "    •" : string.Empty, s.NameFree, s.Street, s.PostCode, s.City, s.CountryCode, s.UstID, Ja(this.einstellungenMaske.SupplierNoChange, s.Id), Ja(this.einstellungenMaske.SupplierNoDelete, s.Id));
            }
        }

        /// <summary>"Ja" (as the pages read their Locked and Verknüpft columns) where the mask's list of ids in use holds the id.</summary>
        private static string Ja(string ids, int id) => (ids ?? string.Empty).Split(';').Contains(id.ToString()) ? "Ja" : string.Empty;

        private static DataSet NewDataSet(params string[] columns)
        {
            var dataSet = new DataSet();
            var table = new DataTable("DataTable");
            foreach (var column in columns)
            {
                // Columns added by name alone hold strings, so ids are stored as text and later
                // compared as text.
                table.Columns.Add(column);
            }

            dataSet.Tables.Add(table);
            return dataSet;
        }

        private static void RemoveRows(DataSet dataSet, List<string> ids)
        {
            var table = dataSet.Tables[0];
            // The matching rows are copied into a list first, because removing rows while
            // enumerating the collection would fail.
            foreach (var row in table.Rows.Cast<DataRow>().Where(r => ids.Contains(Convert.ToString(r[0]))).ToList())
            {
                table.Rows.Remove(row);
            }
        }

        private static string AppendId(string list, int id)
        {
            // Empty parts are dropped, so null or "" start an empty list.
            var ids = (list ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!ids.Contains(id.ToString()))
            {
                // Example: "3;5" with id 8 gives "3;5;8", with id 5 it stays "3;5", and null with
                // 8 gives "8".
                ids.Add(id.ToString());
            }

            return string.Join(";", ids);
        }

        #endregion
    }
}
