namespace Torderel.Ixrenex.VVpro.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.SettingsModel;
    using Torderel.Framework.Windows.Controls;
    using Torderel.Framework.Windows.Forms;

    /// <summary>
    /// Repräsentiert die Ansicht für die Antragsteller-Tabsheetseite unter Einstellungen
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.EinstellungAntragstellerView")]
    [ActionContext("View")]
    public partial class EinstellungAntragstellerView : UserControl, ISmartPartInfoProvider
    {
        #region members

        private ISettingsManager settingsManager = null;
        private IActionForProgramStatistics actionForProgramStatistics = null;
        private IVVproValidationServiceExtended validationService = null;

        private EinstellungenController controller;

        /// <summary>
        /// Wrapper für GetService für den Service ActionForProgramStatistics
        /// </summary>
        private IActionForProgramStatistics ActionForProgramStatistics
        {
            get
            {
                if (this.actionForProgramStatistics == null)
                {
                    // The service is resolved once on first use and cached. Passing true makes Get
                    // throw if the service is not registered, rather than returning null.
                    this.actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true);
                }
                return this.actionForProgramStatistics;
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Initialisiert damit die Maskenansicht für das Tabsheetpage Einstellungen Antragsteller
        /// </summary>
        /// <param name="validationService"></param>
        [InjectionConstructor]
        public EinstellungAntragstellerView([ServiceDependency] IVVproValidationServiceExtended validationService)
        {
            this.validationService = validationService;
            InitializeComponent();
        }

        #endregion

        #region contextmenu

        /// <summary>
        /// Aktiviert den ActionContext wenn der Tab aktiv ist
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        /// <summary>
        /// Deaktiviert der ActionContext wenn der Tab nicht aktiv ist
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        /// <summary>
        /// Prüft den Status für die Grid-Contextmenü-Funktion 'Entfernen'
        /// Die Funktion ist nur aktiviert, wenn auch ein Eintrag im Grid ausgewählt ist
        /// </summary>
        /// <param name="status">Statusobjekt der Funktion</param>
        [ActionStatus("VVpro.Unternehmensaktivitaet.Delete")]
        public void OnRemoveNaceState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;
                // Delete is offered only when the selection object exists and holds at least one
                // row, so the context-menu entry stays disabled on an empty grid.
                if ((this.gridUnternehmensaktivitatet.Selection != null)
                    && this.gridUnternehmensaktivitatet.Selection.Rows.Count > 0)
                {
                    status.Executable = true;
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                // The exception is rethrown after tracing, so the action framework still sees the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Entfernt die Anwendungsbereiche aus dem Grid und aus der DS_Nace
        /// </summary>
        [ActionTarget("VVpro.Unternehmensaktivitaet.Delete")]
        public void OnRemoveNace()
        {
            try
            {
                if ((this.gridUnternehmensaktivitatet.Selection == null)
                    || this.gridUnternehmensaktivitatet.Selection.Rows.Count == 0)
                {
                    return;
                }
                // Alle ausgewählten IDs werden in eine Liste gegeben, als Übergabe für die Lösch-Methode
                List<string> deleteRows = new List<string>();
                // The Delete key handler calls this method directly, without the state check in
                // OnRemoveNaceState. Each selected row contributes the string form of its "Id"
                // cell, and all ids are removed in one controller call.
                foreach (GridRow row in this.gridUnternehmensaktivitatet.Selection.Rows)
                {
                    object objId = row.GetCellValue(this.gridUnternehmensaktivitatet.GetColumn(0, "Id"));
                    // Calling ToString here throws if the Id cell holds null. The exception is
                    // traced and shown, then rethrown.
                    string id = objId.ToString();
                    deleteRows.Add(id);
                }

                this.controller.RemoveNace(deleteRows);
                // Settings schreiben
                this.WriteGridSettings();
                // Grid neu laden
                this.gridUnternehmensaktivitatet.DataSource = this.controller.dsNace;
                // Settings neu laden
                this.ReadGridSettings();

                // Setzt den defaultwert neu, da beim erneuten laden wieder auf anzeige von Column 0 geändert wird
                // --> gewuenschtes verhalten: Spalte ausgeblendet
                this.gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;

                // Dirty-Flag setzen für Speicher-Logik
                this.controller.SetEinstellungenDirty("4");
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Initialisiert das Contextmenu für das Unternehmensaktivitäts-Grid
        /// </summary>
        private void InitGridNaceContextMenu()
        {
            // The menu builder is attached to the grid before any entries are added. The Delete
            // entry is added before the default grid entries.
            IContextMenuBuilder menuBuilder = this.controller.WorkItem.Services.Get<IContextMenuBuilder>();
            menuBuilder.AttachToGrid(this.gridUnternehmensaktivitatet, controller.WorkItem);

            menuBuilder.AddMenuItem("VVpro.Unternehmensaktivitaet.Delete", false);
            menuBuilder.AddDefaultGridMenuEntries();
        }
        #endregion

        #region dependency injection

        /// <summary></summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public EinstellungenController Controller
        {
            get { return this.controller; }
            set { this.controller = value; }
        }

        #endregion

        #region private methoden

        /// <summary>
        /// Setzt für die Einlesefelder die Parameter DEProjectInventoryKey, DEConsumingWorkItemProxy und DataElementId 
        /// </summary>
        private void SetDataElementsToFields()
        {
            // Vorbelegung: Antragsteller-Name
            this.txtName.OwnerWorkItem = this.controller.WorkItem;
            // Every field shares the same project inventory key and differs only in its data
            // element id.
            this.txtName.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtName.DataElementId = 10017;

            // Vorbelegung: Antragsteller-Straße
            this.txtStrasse.OwnerWorkItem = this.controller.WorkItem;
            this.txtStrasse.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtStrasse.DataElementId = 11;

            // Vorbelegung: Antragsteller-PLZ
            this.txtPLZ.OwnerWorkItem = this.controller.WorkItem;
            this.txtPLZ.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtPLZ.DataElementId = 24;

            // Vorbelegung: Antragsteller-Telefon
            this.txtTelefonnummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtTelefonnummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtTelefonnummer.DataElementId = 10019;

            // Vorbelegung: Antragsteller-USt.-ID.
            this.txtUstID.OwnerWorkItem = this.controller.WorkItem;
            this.txtUstID.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtUstID.DataElementId = 10012;

            // Vorbelegung: Antragsteller-Hausnummer
            this.txtHausnummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtHausnummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtHausnummer.DataElementId = 10014;

            // Vorbelegung: Antragsteller-Ort
            this.txtOrt.OwnerWorkItem = this.controller.WorkItem;
            this.txtOrt.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtOrt.DataElementId = 11;

            // Vorbelegung: Antragsteller-EMail
            this.txtEmail.OwnerWorkItem = this.controller.WorkItem;
            this.txtEmail.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtEmail.DataElementId = 16;

            // Vorbelegung: Antragsteller-Steuernummer
            this.txtSteuernummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtSteuernummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtSteuernummer.DataElementId = 15;

            //Vorbelegung: Default-Pro-Rata-Satz
            this.txtDefaultProRataSatz.OwnerWorkItem = this.controller.WorkItem;
            this.txtDefaultProRataSatz.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtDefaultProRataSatz.DataElementId = 42;
        }

        #endregion

        #region events

        /// <summary>
        /// Wird bei der Control initialisierung aufgerufen
        /// Startet das laden der Antragsteller
        /// </summary>
        /// <param name="e">Optionaler Parameter</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // The controller is assigned to the binding source before any other step. Every field
            // binding in the designer points at controller properties through it, and the designer
            // only sets its type.
            // Taking the controller is no change of the current item (Mono's binding source reports one).
            this.bindingSourceEinstellungenAntragsteller.CurrentItemChanged -= this.bindingSourceEinstellungenAntragsteller_CurrentItemChanged;
            this.bindingSourceEinstellungenAntragsteller.DataSource = this.controller;
            this.bindingSourceEinstellungenAntragsteller.CurrentItemChanged += this.bindingSourceEinstellungenAntragsteller_CurrentItemChanged;

            // Mono's binding source passes no property change of its item on to the bindings: the rate field reads it itself.
            this.controller.PropertyChanged += (sender, args) => { if (args.PropertyName == nameof(this.controller.AntragstellerUseDefaultProRata)) this.txtDefaultProRataSatz.DataBindings["Enabled"].ReadValue(); };

            this.gridUnternehmensaktivitatet.OwnerWorkItem = this.controller.WorkItem;
            // The grid key is also the key under which ReadGridSettings looks up stored column
            // settings, so renaming it loses saved layouts.
            this.gridUnternehmensaktivitatet.Key = "GridEinstellungenAntragsteller_Unternehmensaktivität";
            this.gridUnternehmensaktivitatet.DefaultSettingsContextKey = "Torderel";
            // Column captions are kept as loaded and are not reset to their defaults.
            this.gridUnternehmensaktivitatet.ResetColumnCaption = false;

            this.gridUnternehmensaktivitatet.DataSource = this.controller.dsNace;

            this.settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();

            // The settings manager must already be fetched before this call, because
            // ReadGridSettings uses it directly.
            this.ReadGridSettings();
            // Loading grid settings makes column 0 visible again, so it has to be hidden after
            // every ReadGridSettings call. The same pair of lines follows each reload in this
            // class.
            this.gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;

            // Combobox-Funktionalität am Land-Grid
            this.gridcomboLand.ValueMember = "Kürzel";
            this.gridcomboLand.DisplayMember = "Land";
            this.gridcomboLand.ColumnHeadersVisible = false;
            // The country list is limited to the data set named for Germany only. The designer
            // also disables this combo box.
            this.gridcomboLand.DataSource = this.controller.dsRefundCountrysGermanyOnly;
            // The code column serves as the value member but is hidden, so the drop-down shows
            // only the country name.
            this.gridcomboLand.DropDownControl.GetColumn(0, "Kürzel").Visible = false;

            this.InitGridNaceContextMenu();
            this.SetDataElementsToFields();

            // This runs last, after SetDataElementsToFields, because the name of the call ties
            // loading the applicant to fields that already carry their data-element settings.
            this.controller.LoadAntragstellerAfterDataelements();
        }

        /// <summary>
        /// Aktiviert den ActionContext wenn der Tab aktiv wird
        /// </summary>
        /// <param name="e">Optionaler Parameter</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // The context is activated only if a subscriber is attached, so an unwired event is
            // skipped without error.
            if (this.ActivateActionContext != null)
            {
                this.ActivateActionContext(this, new ActionContextEventArgs(this));
            }
        }

        /// <summary>
        /// Deaktiviert den ActionContext wenn der Tab nicht aktiv wird
        /// </summary>
        /// <param name="e">Optionaler Parameter</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (this.DeactivateActionContext != null)
            {
                this.DeactivateActionContext(this, new ActionContextEventArgs(this));
            }

            // Grid layout is persisted each time focus leaves the tab, in addition to the writes
            // before each reload.
            this.WriteGridSettings();
        }

        /// <summary>
        /// Reagiert auf POST-Validierungsfehler seitens Controller. Setzt den Fokus auf das fehlerhafte Eingabefeld.
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="mussfeld">Event Args</param>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Einstellungen.EinstellungenAntragstellerMandatoryCheck")]
        public void OnEinstellungenAntragstellerMandatoryCheck(object sender, Torderel.Framework.EventModel.DataEventArgs<string> mussfeld)
        {
            try
            {
                // The string form of the event args is compared with the controller property names
                // that the fields are bound to. A name not listed here moves focus nowhere.
                switch (mussfeld.ToString())
                {
                    case "AntragstellerName":
                        this.txtName.Focus();
                        break;
                    case "AntragstellerCountry":
                        this.gridcomboLand.Focus();
                        break;
                    case "AntragstellerStrasse":
                        this.txtStrasse.Focus();
                        break;
                    case "AntragstellerHausnummer":
                        this.txtHausnummer.Focus();
                        break;
                    case "AntragstellerPLZ":
                        this.txtPLZ.Focus();
                        break;
                    case "AntragstellerOrt":
                        this.txtOrt.Focus();
                        break;
                    case "AntragstellerTelefonnummer":
                        this.txtTelefonnummer.Focus();
                        break;
                    case "AntragstellerEmail":
                        this.txtEmail.Focus();
                        break;
                    case "AntragstellerSteuernummer":
                        this.txtSteuernummer.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion

        #region ISmartPartInfoProvider Members

        /// <summary></summary>
        public ISmartPartInfo GetSmartPartInfo(System.Type smartPartInfoType)
        {
            // SmartPart info comes from the designer-built provider, which holds the window info
            // titled "Antragsteller".
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary></summary>
        public event System.EventHandler RefreshSmartPartInfo;

        /// <summary></summary>
        private void FireRefreshSmartPartInfo()
        {
            // RefreshSmartPartInfo is raised only when a subscriber is attached.
            if (this.RefreshSmartPartInfo != null)
                this.RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        #endregion

        private void extendedLinkLabel1_LinkClicked(object sender, EventArgs e)
        {
            // Prüfen, ob die Anzahl der max. Eingaben bereits erreicht ist
            if (this.controller.MaxNaceReached())
            {
                return;
            }

            // Speichert die Anzahl der Nace für das ShowView
            this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ShowNACEBelege"] = this.controller.GetNaceCount();

            // werte für für gridview schreiben
            this.WriteGridSettings();
            // GridAnsicht Nace
            this.gridUnternehmensaktivitatet.DataSource = this.controller.dsNace;
            this.ReadGridSettings();
            this.gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;
        }

        /// <summary>
        /// Any change of the bound controller item reloads the activity grid, preserving column
        /// layout as in OnRemoveNace.
        /// </summary>
        private void bindingSourceEinstellungenAntragsteller_CurrentItemChanged(object sender, EventArgs e)
        {
            // werte für für gridview schreiben
            this.WriteGridSettings();
            // GridAnsicht Nace
            this.gridUnternehmensaktivitatet.DataSource = this.controller.dsNace;
            this.ReadGridSettings();
            this.gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;

        }
        /// <summary>
        /// DoppelklickEvent für Grid 'Unternehmensaktivität'
        /// führt TargetEdit aus, bei Doppelklick auf eine Zeile im Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUnternehmensaktivitatet_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            // SelectedValue is converted with ToString, so this call throws when no row is
            // selected.
            this.controller.LoadNace(this.gridUnternehmensaktivitatet.SelectedValue.ToString());
        }

        #region save / load grid settings

        /// <summary>
        /// Wert für Globale Settings 'Unternehmensaktivität'
        /// </summary>
        private void ReadGridSettings()
        {
            // Settings are read under the grid key set in OnLoad. This must not run before that
            // key and the settings manager are assigned.
            GridSettings gridSettings = this.settingsManager.ReadSettings<GridSettings>(this.gridUnternehmensaktivitatet.Key);
            gridUnternehmensaktivitatet.LoadSettings(this.gridUnternehmensaktivitatet, gridSettings);
        }

        /// <summary>
        /// Wert für Globale Settings 'Unternehmensaktivität'
        /// </summary>
        private void WriteGridSettings()
        {
            // Saving uses the helper with the grid's own key, so write and read refer to the same
            // settings entry.
            PresentationHelperFunctions.SaveGridSettings(this.gridUnternehmensaktivitatet, this.settingsManager);
        }

        #endregion save / load grid settings

        /// <summary>
        /// AntragstellerImportieren Linkfeld_LinkClicked-Event
        /// Führt die Statistik-Aktion aus und veröffentlicht das Import-Event
        /// </summary>
        private void ellAntragstellerImportieren_LinkClicked(object sender, System.EventArgs e)
        {
            // The statistics action runs before the import event is published, so the statistic is
            // recorded even when no handler is subscribed.
            this.ActionForProgramStatistics.Execute("Torderel.EUVV.SDD.Import_Antragsteller");

            this.FireAntragstellerImportierenEvent();
        }

        /// <summary>
        /// Wird veröffentlicht, wenn der Antragsteller importiert werden soll
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.AntragstellerImportieren", PublicationScope.WorkItem)]
        public event EventHandler antragstellerImportierenEvent;


        /// <summary>
        /// Feuern des Eventhandlers
        /// </summary>
        private void FireAntragstellerImportierenEvent()
        {
            if (this.antragstellerImportierenEvent != null)
            {
                EventArgs e = new EventArgs();
                // The sender is a fixed string, not this view. Subscribers that cast the sender to
                // a control will not get one.
                this.antragstellerImportierenEvent("AntragstellerImportierenEvent", e);
            }
        }

        /// <summary>
        /// Validiert das Emaileingabefeld
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Args</param>
        private void txtEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The two flags passed here are the same for e-mail, telephone and tax number
            // validation. Cancel keeps focus in the field while the service reports the text as
            // invalid.
            e.Cancel = !this.validationService.IsEMailValid(txtEmail.Text, true, false);
        }

        /// <summary>
        /// Behandelt das Entfernen von NACEs (passend zum Datenraster-Kontextmenü 'Entfernen')
        /// </summary>
        /// <param name="sender">Steuerelement auf welchem Ereignis ausgelöst wurde</param>
        /// <param name="e">Event-Daten</param>
        private void gridUnternehmensaktivitatet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key calls the same removal path as the context-menu entry.
                this.OnRemoveNace();
            }
        }

        /// <summary>
        /// gridUnternehmensaktivitatet_KeyCodeEnterSelectedRow
        /// </summary>
        private void gridUnternehmensaktivitatet_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            // Enter on a row opens the activity the same way a double-click does.
            this.controller.LoadNace(this.gridUnternehmensaktivitatet.SelectedValue.ToString());
        }

        /// <summary>
        /// Validiert das Telefoneingabefeld
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Args</param>
        private void txtTelefonnummer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !this.validationService.IsTelefonValid(txtTelefonnummer.Text, true, false);
        }

        /// <summary>
        /// Validiert das Steuernummereingabefeld
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Args</param>
        private void txtSteuernummer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The tax number is checked against the ELSTER format named in its label.
            e.Cancel = !this.validationService.IsELSTERSteuernummerValid(txtSteuernummer.Text, true, false);
        }

        /// <summary>
        /// checkt die Änderung des Namens im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key press marks the settings dirty even when the key does not change the text, for
            // example a navigation key.
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Straße im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStrasse_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Hausnummer im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHausnummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der PLZ im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPLZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Orts im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOrt_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Telefonnummer im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTelefonnummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Email im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der UstldNr im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUstID_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Steuernummer im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSteuernummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung des Pro-rata-Satzes im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDefaultProRataSatz_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Pro-rata-Verwendung im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbProRata_MouseClick(object sender, MouseEventArgs e)
        {
            // Both mouse click and space bar mark the checkbox change. These are the two ways a
            // checkbox is toggled, and the space bar check excludes other keys.
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// checkt die Änderung der Pro-rata-Verwendung im Antragsteller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbProRata_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the space character toggles a checkbox. Other keys leave the dirty flag
            // untouched.
            if (e.KeyChar == ' ')
                controller.SetEinstellungenDirty("4");
        }

        private void txtDefaultProRataSatz_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                double value = 0;
                // Cancel is reset first so that an earlier rejected entry does not keep focus
                // locked once the new text passes or does not parse.
                e.Cancel = false;
                if (double.TryParse(this.txtDefaultProRataSatz.Text, out value))
                {
                    // Only a value that parses as a double is range-checked. The accepted band is
                    // 0.01 to 99.99 inclusive, so 0.01 and 99.99 pass while 0, 100 and 99.995 are
                    // rejected. Text that does not parse as a double, including an empty field,
                    // leaves Cancel false and shows no message.
                    if (value < 0.01 || value > 99.99)
                    {
                        this.controller.ShowProRataRateInvalidMessage();
                        // Setting Cancel keeps focus in the pro-rata field. The bound value is
                        // then not taken over until the user enters a rate inside the band.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }

        }

        /// <summary>
        /// Prüft den Status für die Grid-Contextmenü-Funktion 'Kopieren - Gesamte Tabelle'
        /// Die Funktion ist immer ausgeführt. Es werden keine Status-Prüfungen
        /// gegeben, da die Funktion immer ausgeführt werden kann.
        /// </summary>
        /// <param name="status">Statusobjekt der Funktion</param>
        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            // Copying the whole table is always allowed, even when the grid is empty.
            status.Executable = true;
        }

        /// <summary>
        /// Prüft den Status für die Grid-Contextmenü-Funktion 'Kopieren - Zeile(n)'.
        /// Die Funktion ist immer ausgeführt. Es werden keine Status-Prüfungen
        /// gegeben, da die Funktion immer ausgeführt werden kann.
        /// </summary>
        /// <param name="status">Statusobjekt der Funktion</param>
        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// Führt die Action 'vVProCopyAll' aus. Die Daten des Datenrasters werden kopiert.
        /// </summary>
        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                // Passing true makes Get throw if the copy service is missing. The exception is
                // then shown to the user and rethrown.
                IExtendedGridCommonFunctions gridCommonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                gridCommonFunctions.CopyAllEntriesToClipboard(this.gridUnternehmensaktivitatet);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Führt die Action 'vVProCopySelection' aus. Die ausgewählten Zeilen des Datenrasters werden kopiert.
        /// </summary>
        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {
                IExtendedGridCommonFunctions gridCommonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                gridCommonFunctions.CopySelectedEntriesToClipboard(this.gridUnternehmensaktivitatet);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

    }
}
