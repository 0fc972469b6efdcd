using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Data;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Controls.ExtenderProviders;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.EinstellungZustellvertreterView")]
    [ActionContext("View")]
    public class EinstellungZustellvertreterView : UserControl, ISmartPartInfoProvider
    {
        private IActionForProgramStatistics actionForProgramStatistics;
        private IActionForProgramStatistics ActionForProgramStatistics
        {
            // Resolved lazily on first use; the true argument makes Get require the service to be
            // present.
            get { return actionForProgramStatistics ?? (actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true)); }
        }

        private IVVproValidationServiceExtended validationService;

        private EinstellungenController controller;

        private ISettingsManager settingsManager;

        /// <summary>
        /// Konstruktoraufruf mit Injection auf VVproValidationService (da gleiche Fassung benötigt wie in Projektdatenbasis) 
        /// </summary>
        /// <param name="validationService"></param>
        [InjectionConstructor]
        public EinstellungZustellvertreterView([ServiceDependency] IVVproValidationServiceExtended validationService)
        {
            this.validationService = validationService;
            this.InitializeComponent();
        }

        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        [ActionStatus("Torderel.EUVV.Zertifikat.Remove")]
        public void OnRemoveZertifikatState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;
                // Removal is offered only while at least one certificate row is selected.
                if (gridZertifikat.Selection != null && gridZertifikat.Selection.Rows.Count > 0)
                    status.Executable = true;

            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("Torderel.EUVV.Zertifikat.Remove")]
        public void OnRemoveZertifikat()
        {
            try
            {
                // The controller can veto removal; in that case nothing is collected or changed.
                if (!controller.IsDeleteAllowed())
                    return;

                List<string> Ids = new List<string>();
                List<string> ZIds = new List<string>();

                foreach (GridRow Row in gridZertifikat.Selection.Rows)
                {
                    object objValue = Row.GetCellValue(gridZertifikat.GetColumn(0, "Id"));
                    string IdValue = objValue.ToString();
                    Ids.Add(IdValue);
                }

                // The representative selection is gathered as well, but only the certificate ids
                // are passed on to the controller below.
                foreach (GridRow ZRow in gridRepresentatives.Selection.Rows)
                {
                    object objValue = ZRow.GetCellValue(gridRepresentatives.GetColumn(0, "Id"));
                    string IdValue = objValue.ToString();
                    ZIds.Add(IdValue);
                }

                controller.SetEinstellungenDirty("1");
                // The ids are handed over twice: once to be remembered for deletion and once to be
                // removed from the shown data.
                controller.SetZertifikatToDelete(Ids);
                controller.RemoveZertifikat(Ids);
                controller.isZustellvertreterLockDirty = true;
                // Grid settings are written before rebinding and read back after it, so column
                // layout and widths survive the data source change. Column 0 is hidden again
                // afterwards because the reloaded settings could show it.
                WriteGridSettings();
                gridZertifikat.DataSource = controller.dsZertifikate;
                ReadGridSettings();
                gridZertifikat.GetColumn(0, 0).Visible = false;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("Torderel.EUVV.GridEinstellungenZertifikat.Open")]
        public void OnOpenGridEinstellungenZertifikatState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.EUVV.GridEinstellungenZertifikat.Open")]
        public void OnOpenGridEinstellungenZertifikat()
        {
            try
            {
                gridZertifikat.ShowGridSettingsDialog();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        private void InitGridZertifikatContextMenu()
        {
            // The grid needs its work item before CommandBarHost is used to build the menu.
            gridZertifikat.OwnerWorkItem = controller.WorkItem;
            ICommandBarHost cmdHost = gridZertifikat.CommandBarHost;
            const string ContextMenuKey = "vvZertifikatContextMenu";
            ICommandBarControlTemplate BodyContextMenuTemplates = cmdHost.AddNewControlTemplate(ContextMenuKey, ContextMenuKey, CommandBarControlTemplateStyle.Popup);

            ICommandBarControlTemplate ZertifikatenRemove = cmdHost.AddNewControlTemplate("Torderel.EUVV.Zertifikat.Remove", "Torderel.EUVV.Zertifikat.Remove", CommandBarControlTemplateStyle.Button);
            ICommandBarControlTemplate OpenSettingsDialog = cmdHost.AddNewControlTemplate("Torderel.EUVV.GridEinstellungenZertifikat.Open", "Torderel.EUVV.GridEinstellungenZertifikat.Open", CommandBarControlTemplateStyle.Button);

            ZertifikatenRemove.Text = "Zertifikat entfernen";
            OpenSettingsDialog.Text = "Einstellungen Liste...";

            BodyContextMenuTemplates.AddControlTemplate(ZertifikatenRemove);
            BodyContextMenuTemplates.AddControlTemplate(OpenSettingsDialog);
            // The popup template key must match BodyContextMenuKey for the grid to show this menu.
            gridZertifikat.BodyContextMenuKey = ContextMenuKey;
        }

        [ActionStatus("VVpro.Zustellvertreter.Delete")]
        public void OnRemoveRepresentativeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // Delete is offered only while at least one representative row is selected.
                if (gridRepresentatives.Selection != null && gridRepresentatives.Selection.Rows.Count > 0)
                    status.Executable = true;

            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Zustellvertreter.Delete")]
        public void OnRemoveRepresentative()
        {
            try
            {
                List<string> Ids = new List<string>();
                bool isLinked = false;
                foreach (GridRow Row in gridRepresentatives.Selection.Rows)
                {
                    // A representative marked "Ja" in the Verknüpft column is not collected. If
                    // any selected row is linked, nothing at all is deleted and only the
                    // can't-delete message is shown, even when other selected rows are unlinked.
                    if (Row.GetCellValue(gridRepresentatives.GetColumn(0, "Verknüpft")).ToString() == "Ja")
                    {
                        isLinked = true;
                        continue;
                    }

                    object objValue = Row.GetCellValue(gridRepresentatives.GetColumn(0, "Id"));
                    string IdValue = objValue.ToString();
                    Ids.Add(IdValue);
                }

                if (isLinked)
                    controller.ShowCantDeleteRepresentativeMessage();
                else
                {
                    // Locking is checked only after the user confirms, and one locked
                    // representative in the selection cancels the delete for all of them.
                    if (controller.ShowDeleteZustellvertreterMessage())
                    {
                        if (SperrverwaltungZustellvertreter(Ids))
                            return;

                        controller.SetEinstellungenDirty("1");
                        controller.DeleteRepresentatives(Ids);
                        controller.isZustellvertreterLockDirty = true;
                        WriteGridSettings();
                        // Same write, rebind, read order as elsewhere. Columns 0 and 1 and the
                        // registration progress column are hidden after the settings load so a
                        // saved layout cannot bring them back.
                        gridRepresentatives.DataSource = controller.dsRepresentatives;
                        ReadGridSettings();
                        gridRepresentatives.GetColumn(0, 0).Visible = false;
                        gridRepresentatives.GetColumn(0, 1).Visible = false;
                        GridEnhancements.HideAndExcludeFromSettingsDialog(gridRepresentatives.GetColumn(0, "BZSt-RegistrierungsProzessFortschritt"));
                    }
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        private void InitGridLieferantContextMenu()
        {
            IContextMenuBuilder contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();

            contextMenuBuilder.AttachToGrid(gridRepresentatives, controller.WorkItem);
            contextMenuBuilder.AddMenuItem("VVpro.Zustellvertreter.Delete", false);
            contextMenuBuilder.AddDefaultGridMenuEntries();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public EinstellungenController Controller
        {
            set { this.controller = value; }
            get { return this.controller; }
        }

        private void SetDataElementsToFields()
        {
            // Name
            this.txtName.OwnerWorkItem = this.controller.WorkItem;
            this.txtName.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtName.DataElementId = 11;

            // Strasse
            this.txtStrasse.OwnerWorkItem = this.controller.WorkItem;
            this.txtStrasse.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtStrasse.DataElementId = 11;

            // PLZ
            this.txtPLZ.OwnerWorkItem = this.controller.WorkItem;
            this.txtPLZ.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtPLZ.DataElementId = 24;

            // Telefon
            this.txtTelefonnummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtTelefonnummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtTelefonnummer.DataElementId = 10019;

            // Ust-Id
            this.txtUstID.OwnerWorkItem = this.controller.WorkItem;
            this.txtUstID.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtUstID.DataElementId = 10012;

            // Hausnummer
            this.txtHausnummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtHausnummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtHausnummer.DataElementId = 10014;

            // Ort
            this.txtOrt.OwnerWorkItem = this.controller.WorkItem;
            this.txtOrt.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtOrt.DataElementId = 11;

            // EMail
            this.txtEmail.OwnerWorkItem = this.controller.WorkItem;
            this.txtEmail.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtEmail.DataElementId = 16;

            // Steuernummer
            this.txtSteuernummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtSteuernummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtSteuernummer.DataElementId = 27;

            // BZStNr
            this.txtBZStNr.OwnerWorkItem = this.controller.WorkItem;
            this.txtBZStNr.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtBZStNr.DataElementId = 10024;

            // AccountId
            this.txtAccountID.OwnerWorkItem = this.controller.WorkItem;
            this.txtAccountID.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            // This field is given the same data element id as the name fields; see the remark at
            // the end of the line.
            this.txtAccountID.DataElementId = 11; //Wert mit String fake
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.bindingSourceEinstellungenZustellvertreter.DataSource = this.controller;

            this.gridZertifikat.OwnerWorkItem = this.controller.WorkItem;
            this.gridZertifikat.Key = "GridEinstellungenZustellvertreter_Zertifikat";
            // Only the certificate grid gets a default settings context key.
            this.gridZertifikat.DefaultSettingsContextKey = "Torderel";
            this.gridZertifikat.ResetColumnCaption = false;
            this.gridZertifikat.DataSource = controller.dsZertifikate;
            settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();
            // Column 0 is hidden after binding; hiding it before the data source is set would have
            // no column to act on.
            gridZertifikat.GetColumn(0, 0).Visible = false;

            this.gridcomboLand.ValueMember = "Kürzel";
            this.gridcomboLand.DisplayMember = "Land";
            gridcomboLand.ColumnHeadersVisible = false;
            this.gridcomboLand.DataSource = controller.dsRefundCountrysGermanyOnly;
            // The country combo stores the code ("Kürzel") but shows only the name; the code
            // column in the drop-down stays hidden.
            this.gridcomboLand.DropDownControl.GetColumn(0, "Kürzel").Visible = false;

            this.gridRepresentatives.OwnerWorkItem = this.controller.WorkItem;
            this.gridRepresentatives.Key = "GridEinstellungenZustellvertreter_Zustellvertreter";
            this.gridRepresentatives.DataSource = controller.dsRepresentatives;
            this.gridRepresentatives.ResetColumnCaption = false;
            // Settings are read only after both grids have their Key and data source, because the
            // keys name the stored settings.
            ReadGridSettings();
            gridRepresentatives.GetColumn(0, 0).Visible = false;
            gridRepresentatives.GetColumn(0, 1).Visible = false;
            GridEnhancements.HideAndExcludeFromSettingsDialog(gridRepresentatives.GetColumn(0, "BZSt-RegistrierungsProzessFortschritt"));

            InitGridZertifikatContextMenu();
            InitGridLieferantContextMenu();
            SetDataElementsToFields();

            if (controller.EinstellungenMaske.LoadZustellvertreterDirect != null)
            {
                // Opening with a preset representative selects it and, if the form is in view mode
                // ("&Ändern"), clicks the button to switch straight into edit mode, which also
                // runs the lock check.
                gridRepresentatives.SelectedValue = controller.EinstellungenMaske.LoadZustellvertreterDirect.ToString();
                if (btnAendernSpeichern.Text == "&Ändern")
                    btnAendernSpeichern.PerformClick();
            }

            if (controller.EinstellungenMaske.LoadZustellvertreterRegistrierungsprozessDirect != null)
            {
                // Opening straight into the registration process shows the checklist through the
                // asynchronous call, so loading continues without waiting for it.
                controller.ShowRegistrierungsChecklisteAsync();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The delegate is copied to a local variable so that a handler removed between the
            // null check and the call cannot cause a null invocation.
            EventHandler<ActionContextEventArgs> handler = ActivateActionContext;
            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            EventHandler<ActionContextEventArgs> handler = DeactivateActionContext;
            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }

            // Leaving the view saves both grids' layouts, so column changes made without a rebind
            // are kept too.
            WriteGridSettings();
        }

        #region ISmartPartInfo-Implementierung

        private SmartPartInfoProvider infoProvider;

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            EventHandler handler = RefreshSmartPartInfo;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion

        private void bindingSourceEinstellungenZustellvertreter_CurrentItemChanged(object sender, EventArgs e)
        {

        }

        private void ellHinzufuegen_LinkClicked(object sender, EventArgs e)
        {
            structZertifikatWizardMaske maskerep;
            foreach (GridRow Row in gridRepresentatives.Selection.Rows)
            {
                object objValue = Row.GetCellValue(gridRepresentatives.GetColumn(0, "Id"));
                string IdValue = objValue.ToString();
                // The certificate wizard opens for the first selected representative found in the
                // controller's list. If none matches, it opens with ID -1 for a new certificate.
                foreach (VVpro.Interface.States.IMaskeRepresentatives maskrep in controller.EinstellungenMaske.Representatives)
                {
                    if (IdValue == maskrep.idRepresentative.ToString())
                    {
                        maskerep = new structZertifikatWizardMaske();

                        if(maskrep != null)
                        {
                            // IdZertifikat is converted with Convert.ToInt32, so null gives 0 and
                            // non-numeric text throws.
                            maskerep.ID = Convert.ToInt32(maskrep.IdZertifikat);
                            // The Changed flags start false so the wizard can tell whether the
                            // user replaced a PEM or PPK file.
                            maskerep.PEMChanged = false;
                            maskerep.PEMDateiname = maskrep.PEMDatei;
                            maskerep.PPKChanged = false;
                            maskerep.PPKDateiname = maskrep.PPKDatei;
                            maskerep.ZertifikatNameFree = maskrep.ZertifikatNameFree;
                            maskerep.PEMBlob = maskrep.PEMBlob;
                            maskerep.PPKBlob = maskrep.PPKBlob;
                        }
                        FireZertifikatWizardEvent(maskerep);
                        return;
                    }
                }
            }
            // ID -1 stellt ein neues Zertifikat dar
            maskerep = new structZertifikatWizardMaske();
            maskerep.ID = -1;
            FireZertifikatWizardEvent(maskerep);
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Zertifikate.ZertifikatVerwaltung")]
        public event EventHandler<DataEventArgs<string>> ZertifikatVerwaltungEvent;

        public void FireZertifikatVerwaltungEvent()
        {
            string mymask = "";
            foreach (VVpro.Interface.States.IMaskeRepresentatives maskrep in controller.EinstellungenMaske.Representatives)
            {
                // Certificate ids are joined with a trailing separator. For example, ids 3 and 7
                // give "3;7;", and an empty list gives "".
                mymask = mymask + maskrep.IdZertifikat + ";";
            }
            EventHandler<DataEventArgs<string>> handle = ZertifikatVerwaltungEvent;
            if (handle != null)
            {
                DataEventArgs<string> e = new DataEventArgs<string>(mymask);
                handle("ZertifikatVerwaltungEvent", e);
            }
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.ZertifikateZertifikatWizard")]
        public event EventHandler<DataEventArgs<structZertifikatWizardMaske>> ZertifikatWizardEvent;

        public void FireZertifikatWizardEvent(structZertifikatWizardMaske maskerep)
        {
            EventHandler<DataEventArgs<structZertifikatWizardMaske>> handle = ZertifikatWizardEvent;
            if (handle != null)
            {
                DataEventArgs<structZertifikatWizardMaske> e = new DataEventArgs<structZertifikatWizardMaske>(maskerep);
                handle("ZertifikatWizardEvent", e);
            }
        }

        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Zustellvertreter.Registrierungsprozess.Anzeigen")]
        public void ShowRegistrierungsProzessEvent(object sender, EventArgs e)
        {
            try
            {
                controller.ShowRegistrierungsCheckliste();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #region EventSubscriptions
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Beleg.Einstellungen.ZertifikatSetzen")]
        public void UpdateGrid(object sender, DataEventArgs<structZertifikatWizardMaske> structZertifikat)
        {
            try
            {
                // A certificate set by the wizard triggers a rebind with the same settings round
                // trip; column 0 is hidden again after the settings load.
                WriteGridSettings();
                gridZertifikat.DataSource = controller.dsZertifikate;
                ReadGridSettings();
                gridZertifikat.GetColumn(0, 0).Visible = false;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion

        
        private void gridRepresentatives_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any pending certificate deletion belongs to the previous selection and is dropped
            // before a new one is loaded.
            controller.IdZertifikatToDelete = null;
            // While a representative is being edited ("&Übernehmen"), changing the selection first
            // asks whether to discard the changes. Declining clears the selection instead of
            // loading another record.
            if (btnAendernSpeichern.Text == "&Übernehmen" && gridRepresentatives.Selection.Rows.Count > 0)
            {
                if (controller.ShowSomethingChangedMessage())
                {
                    int count = 0;
                    // Each selected row is loaded in turn, so with several rows the last one is
                    // left in the controller. The form is locked, and the certificate grid is
                    // rebound per row with the layout kept.
                    foreach (GridRow Row in gridRepresentatives.Selection.Rows)
                    {
                        count++;
                        object objValue = Row.GetCellValue(gridRepresentatives.GetColumn(0, "Id"));

                        int IdValue = Convert.ToInt32(objValue);
                        controller.selectedRepresentative(IdValue);

                        // Maske verriegeln
                        txtHausnummer.ReadOnly = true;
                        ellZustellvertreterImportieren.Enabled = false;
                        txtName.ReadOnly = true;
                        txtOrt.ReadOnly = true;
                        txtPLZ.ReadOnly = true;
                        txtStrasse.ReadOnly = true;
                        txtUstID.ReadOnly = true;
                        ellCallCheckliste.Enabled = false;
                        cbDefaultRepresentative.Enabled = false;
                        txtAccountID.ReadOnly = true;
                        txtBZStNr.ReadOnly = true;
                        txtEmail.ReadOnly = true;
                        txtSteuernummer.ReadOnly = true;
                        txtTelefonnummer.ReadOnly = true;
                        gridcomboLand.Enabled = false;
                        ellHinzufuegen.Enabled = false;
                        gridZertifikat.Enabled = false;
                        btnAendernSpeichern.Text = "&Ändern";
                        controller.EnableAendernSpeichern(true);

                        WriteGridSettings();
                        gridZertifikat.DataSource = controller.dsZertifikate;
                        ReadGridSettings();
                        gridZertifikat.GetColumn(0, 0).Visible = false;
                    }
                    // With more than one row selected the fields are blanked and the change button
                    // is disabled, since no single record is shown.
                    if (count > 1)
                    {
                        txtHausnummer.Text = "";
                        txtName.Text = "";
                        txtOrt.Text = "";
                        txtPLZ.Text = "";
                        txtStrasse.Text = "";
                        txtUstID.Text = "";
                        txtAccountID.Text = "";
                        txtBZStNr.Text = "";
                        txtEmail.Text = "";
                        txtTelefonnummer.Text = "";
                        txtSteuernummer.Text = "";
                        cbDefaultRepresentative.Checked = false;
                        gridcomboLand.SelectedValue = null;
                        controller.EnableAendernSpeichern(false);
                    }
                }
                else
                {
                    // Clearing the selection here raises this handler again with an empty
                    // selection. That pass takes the else branch and loads nothing.
                    gridRepresentatives.ClearSelection();
                }
            }
            else
            {
                // No edit in progress: the same load-and-lock steps run without asking.
                int count = 0;
                foreach (GridRow Row in gridRepresentatives.Selection.Rows)
                {
                    count++;
                    object objValue = Row.GetCellValue(gridRepresentatives.GetColumn(0, "Id"));

                    int IdValue = Convert.ToInt32(objValue);
                    controller.selectedRepresentative(IdValue);

                    // Maske verriegeln
                    txtHausnummer.ReadOnly = true;
                    ellZustellvertreterImportieren.Enabled = false;
                    txtName.ReadOnly = true;
                    txtOrt.ReadOnly = true;
                    txtPLZ.ReadOnly = true;
                    txtStrasse.ReadOnly = true;
                    txtUstID.ReadOnly = true;
                    ellCallCheckliste.Enabled = false;
                    cbDefaultRepresentative.Enabled = false;
                    txtAccountID.ReadOnly = true;
                    txtBZStNr.ReadOnly = true;
                    txtEmail.ReadOnly = true;
                    txtSteuernummer.ReadOnly = true;
                    txtTelefonnummer.ReadOnly = true;
                    gridcomboLand.Enabled = false;
                    ellHinzufuegen.Enabled = false;
                    gridZertifikat.Enabled = false;
                    btnAendernSpeichern.Text = "&Ändern";
                    controller.EnableAendernSpeichern(true);

                    WriteGridSettings();
                    gridZertifikat.DataSource = controller.dsZertifikate;
                    ReadGridSettings();
                    gridZertifikat.GetColumn(0, 0).Visible = false;
                }
                if (count > 1)
                {
                    txtHausnummer.Text = "";
                    txtName.Text = "";
                    txtOrt.Text = "";
                    txtPLZ.Text = "";
                    txtStrasse.Text = "";
                    txtUstID.Text = "";
                    txtAccountID.Text = "";
                    txtBZStNr.Text = "";
                    txtEmail.Text = "";
                    txtTelefonnummer.Text = "";
                    txtSteuernummer.Text = "";
                    cbDefaultRepresentative.Checked = false;
                    gridcomboLand.SelectedValue = null;
                    controller.EnableAendernSpeichern(false);
                }
            }
        }

        private void btnNeu_Click(object sender, EventArgs e)
        {
            btnZustellvertreterNeu_Click();
        }

        /// <summary>
        /// Unlike the new-representative link, this path leaves the country, the VAT country code
        /// and the registration progress as they were, and does not mark the record as being
        /// edited.
        /// </summary>
        private void btnZustellvertreterNeu_Click()
        {
            controller.SetEinstellungenDirty("1");

            txtHausnummer.ReadOnly = false;
            ellZustellvertreterImportieren.Enabled = true;
            txtName.ReadOnly = false;
            txtOrt.ReadOnly = false;
            txtPLZ.ReadOnly = false;
            txtStrasse.ReadOnly = false;
            txtUstID.ReadOnly = false;
            gridcomboLand.Enabled = true;
            txtEmail.ReadOnly = false;
            txtSteuernummer.ReadOnly = false;
            txtTelefonnummer.ReadOnly = false;
            txtBZStNr.ReadOnly = false;
            txtAccountID.ReadOnly = false;
            gridZertifikat.Enabled = true;
            ellHinzufuegen.Enabled = true;
            ellCallCheckliste.Enabled = true;
            cbDefaultRepresentative.Enabled = true;

            txtHausnummer.Text = "";
            txtName.Text = "";
            txtOrt.Text = "";
            txtPLZ.Text = "";
            txtStrasse.Text = "";
            txtUstID.Text = "";
            txtEmail.Text = "";
            txtSteuernummer.Text = "";
            txtTelefonnummer.Text = "";
            txtBZStNr.Text = "";
            txtAccountID.Text = "";
            cbDefaultRepresentative.Checked = false;


            // The certificate list is emptied before rebinding, so a new representative starts
            // without certificates.
            controller.dsZertifikate.Clear();
            WriteGridSettings();
            gridZertifikat.DataSource = controller.dsZertifikate;

            btnAendernSpeichern.Text = "&Übernehmen";
            
            // The button is disabled and then enabled again at the end.
            controller.EnableAendernSpeichern(false);
            // The counter is decremented before it is assigned, so each new unsaved representative
            // gets a fresh, lower id than the previous one. For example, a counter at 0 gives -1,
            // then -2 on the next new entry. Repeated "new" clicks in one session therefore never
            // reuse an id.
            controller.IdZustellvertreter = --controller.IdNewZustellvertreter;


            controller.bNewZustellvertreter = true;

            gridRepresentatives.DataSource = controller.dsRepresentatives;
            ReadGridSettings();
            gridRepresentatives.GetColumn(0, 0).Visible = false;
            gridRepresentatives.GetColumn(0, 1).Visible = false;
            GridEnhancements.HideAndExcludeFromSettingsDialog(gridRepresentatives.GetColumn(0, "BZSt-RegistrierungsProzessFortschritt"));

            controller.EnableAendernSpeichern(true);
        }

        private bool CheckSteuernummerUstIdPflichteingabe()
        {
            // At least one of VAT ID and tax number must be filled in. Whitespace-only counts as
            // empty. Focus goes to the VAT ID box even when both are missing.
            if (String.IsNullOrWhiteSpace(txtUstID.Text) && String.IsNullOrWhiteSpace(txtSteuernummer.Text))
            {
                controller.ShowSteuernummerUstIdEmptyMessage();
                txtUstID.Focus();
                return false;
            }

            // Nur ELSTER-zulässige Steuernummern
            String sSteuernummer = txtSteuernummer.Text;
            // The format check applies only when the representative's country is "DE" and a tax
            // number was entered. An empty tax number is allowed here because the check above
            // already demanded either it or the VAT ID.
            if (controller.ZustellvertreterCountry == "DE" && !String.IsNullOrWhiteSpace(sSteuernummer))
            {
                // The pattern has no anchors, so Match finds the first hit anywhere in the text.
                // Comparing the hit's length with the full text length means the whole entry must
                // be the hit: exactly 13 characters, four digits, a literal 0, then eight digits.
                // For example "1234056789012" passes, but "1234156789012" fails because the fifth
                // digit is not 0. "123405678901" fails at 12 characters, and " 1234056789012"
                // fails because of the leading space. With no hit the length is 0, which never
                // equals a non-empty entry.
                System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(@"[0-9]{4}[0][0-9]{8}");
                System.Text.RegularExpressions.Match ma = rg.Match(sSteuernummer);
                if (ma.Length != sSteuernummer.Length)
                {
                    controller.ShowSteuernummerNotElsterMessage();
                    txtSteuernummer.Focus();
                    return false;
                }
            }

            return true;
        }

        private void btnAendernSpeichern_Click(object sender, EventArgs e)
        {
            // The button caption is the mode flag: "&Ändern" means read-only and a click starts
            // editing; "&Übernehmen" means editing and a click validates and saves. The captions
            // must match these literals exactly, including the access key.
            if(btnAendernSpeichern.Text == "&Ändern")
            {
                // Editing starts only after the lock check; true means someone else holds the
                // representative.
                if (SperrverwaltungZustellvertreter())
                    return;

                controller.SetEinstellungenDirty("1");

                txtHausnummer.ReadOnly = false;
                ellZustellvertreterImportieren.Enabled = true;
                txtName.ReadOnly = false;
                txtOrt.ReadOnly = false;
                txtPLZ.ReadOnly = false;
                txtStrasse.ReadOnly = false;
                txtUstID.ReadOnly = false;
                gridcomboLand.Enabled = true;
                txtEmail.ReadOnly = false;
                txtSteuernummer.ReadOnly = false;
                txtTelefonnummer.ReadOnly = false;
                txtBZStNr.ReadOnly = false;
                txtAccountID.ReadOnly = false;
                gridZertifikat.Enabled = true;
                ellHinzufuegen.Enabled = true;
                ellCallCheckliste.Enabled = true;
                cbDefaultRepresentative.Enabled = true;


                // Editing an existing record, so the next save must not create a new one.
                controller.bNewZustellvertreter = false;
                btnAendernSpeichern.Text = "&Übernehmen";
                controller.ZustellvertreterInAenderung = true;
            }
            else
            {
                //Plausibilität Steuernummer/Ust-Id
                if (MandatoryFieldsOk())
                {
                    // Required fields are checked first, then VAT ID or tax number, then the BZSt
                    // number and account id. The first failure puts focus on its field and saves
                    // nothing.
                    if (!CheckSteuernummerUstIdPflichteingabe())
                        return;

                    // These checks read the controller properties bound to the text boxes, not the
                    // box text.
                    if (!validationService.IsBZStNummerValid(controller.BZStNr, true, false))
                    {
                        txtBZStNr.Focus();
                        return;
                    }
                    if (!validationService.IsAccountIdValid(controller.BZStAccountId, true, false))
                    {
                        txtAccountID.Focus();
                        return;
                    }

                    controller.SetEinstellungenDirty("1");

                    // The form is locked again and the list rebound only after the save call
                    // returns.
                    controller.SaveRepresentative();
                    // Maske verriegeln
                    txtHausnummer.ReadOnly = true;
                    ellZustellvertreterImportieren.Enabled = false;
                    txtName.ReadOnly = true;
                    txtOrt.ReadOnly = true;
                    txtPLZ.ReadOnly = true;
                    txtStrasse.ReadOnly = true;
                    txtUstID.ReadOnly = true;
                    gridcomboLand.Enabled = false;
                    txtEmail.ReadOnly = true;
                    txtSteuernummer.ReadOnly = true;
                    txtTelefonnummer.ReadOnly = true;
                    txtBZStNr.ReadOnly = true;
                    txtAccountID.ReadOnly = true;
                    gridZertifikat.Enabled = false;
                    ellHinzufuegen.Enabled = false;
                    ellCallCheckliste.Enabled = false;
                    cbDefaultRepresentative.Enabled = false;
                    
                    btnAendernSpeichern.Text = "&Ändern";
                    controller.isZustellvertreterLockDirty = true;

                    controller.ZustellvertreterInAenderung = false;
                    WriteGridSettings();
                    gridRepresentatives.DataSource = controller.dsRepresentatives;
                    ReadGridSettings();
                    gridRepresentatives.GetColumn(0, 0).Visible = false;
                    gridRepresentatives.GetColumn(0, 1).Visible = false;
                    GridEnhancements.HideAndExcludeFromSettingsDialog(gridRepresentatives.GetColumn(0, "BZSt-RegistrierungsProzessFortschritt"));
                }
                else
                    controller.ShowMandatoryErrorMessage();
            }
        }

        /// <summary>
        /// Fields are checked in form order: name, country, street, house number, postal code,
        /// city, phone, e-mail. Only the first empty one gets focus. Null and "" fail, but
        /// whitespace passes. VAT ID, tax number, BZSt number and account id are not required here.
        /// </summary>
        private bool MandatoryFieldsOk()
        {
            if (String.IsNullOrEmpty(controller.ZustellvertreterName))
            {
                txtName.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterCountry))
            {
                gridcomboLand.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterStrasse))
            {
                txtStrasse.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterHausnummer))
            {
                txtHausnummer.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterPLZ))
            {
                txtPLZ.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterOrt))
            {
                txtOrt.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterTelefonnummer))
            {
                txtTelefonnummer.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(controller.ZustellvertreterEmail))
            {
                txtEmail.Focus();
                return false;
            }
            return true;
        }

        private void ReadGridSettings()
        {
            GridSettings settings = this.settingsManager.ReadSettings
                <Torderel.Framework.Windows.Controls.GridSettings>
                (gridRepresentatives.Key);

            gridRepresentatives.LoadSettings(gridRepresentatives, settings);

            GridSettings settingsZertifikat = this.settingsManager.ReadSettings
              <Torderel.Framework.Windows.Controls.GridSettings>
              (gridZertifikat.Key);

            gridZertifikat.LoadSettings(gridZertifikat, settingsZertifikat);
        }

        private void WriteGridSettings()
        {
            PresentationHelperFunctions.SaveGridSettings(gridRepresentatives, this.settingsManager);
            PresentationHelperFunctions.SaveGridSettings(gridZertifikat, this.settingsManager);
            
        }

        private void ellZustellvertreterImportieren_LinkClicked(object sender, EventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.SDD.Import_Zustellvertreter");

            FireZustellvertreterImportierenEvent();
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.ZustellvertreterImportieren", PublicationScope.WorkItem)]
        public event EventHandler zustellvertreterImportierenEvent;

        private void FireZustellvertreterImportierenEvent()
        {
            EventHandler handler = zustellvertreterImportierenEvent;
            if (handler != null)
            {
                EventArgs e = new EventArgs();
                handler("ZustellvertreterImportierenEvent", e);
            }
        }

        private void gridZertifikat_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same remove path as the context menu, including the
            // IsDeleteAllowed check.
            if (e.KeyCode == Keys.Delete)
                OnRemoveZertifikat();
        }

        private void gridRepresentatives_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same path as the context menu entry, including the
            // linked-record check and confirmation.
            if (e.KeyCode == Keys.Delete)
                OnRemoveRepresentative();
        }

        private void gridRepresentatives_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            // A double-click acts like the change/accept button, so on a read-only form it starts
            // editing through the lock check.
            btnAendernSpeichern.PerformClick();
        }

        private void gridRepresentatives_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            // Every selected row is locked and loaded in grid order, so the last selected row ends
            // up in the form. A locked representative stops the loop at that row and leaves the
            // form as it was.
            foreach (GridRow Row in gridRepresentatives.GetRows())
            {
                if (Row.Selected)
                {
                    if (SperrverwaltungZustellvertreter())
                        return;

                    controller.SetEinstellungenDirty("1");
                    object objValue = Row.GetCellValue(gridRepresentatives.GetColumn(0, "Id"));
                    int IdValue = Convert.ToInt32(objValue);
                    controller.selectedRepresentative(IdValue);
                    
                    txtHausnummer.ReadOnly = false;
                    ellZustellvertreterImportieren.Enabled = true;
                    txtName.ReadOnly = false;
                    txtOrt.ReadOnly = false;
                    txtPLZ.ReadOnly = false;
                    txtStrasse.ReadOnly = false;
                    txtUstID.ReadOnly = false;
                    cbDefaultRepresentative.Enabled = true;
                    txtAccountID.ReadOnly = false;
                    txtBZStNr.ReadOnly = false;
                    txtEmail.ReadOnly = false;
                    txtSteuernummer.ReadOnly = false;
                    txtTelefonnummer.ReadOnly = false;
                    ellCallCheckliste.Enabled = true;
                    gridcomboLand.Enabled = true;
                    ellHinzufuegen.Enabled = true;
                    gridZertifikat.Enabled = true;
                    // Enter on a row goes straight into edit mode ("&Übernehmen"), unlike a plain
                    // selection, which leaves the form read-only.
                    btnAendernSpeichern.Text = "&Übernehmen";
                    controller.EnableAendernSpeichern(true);
                    controller.bNewZustellvertreter = false;

                    WriteGridSettings();
                    gridZertifikat.DataSource = controller.dsZertifikate;
                    ReadGridSettings();
                    gridZertifikat.GetColumn(0, 0).Visible = false;
                }
            }
        }

        /// <summary>
        /// Validierung Telefon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTelefonnummer_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the field until the phone number passes the validation
            // service.
            e.Cancel = !validationService.IsTelefonValid(txtTelefonnummer.Text, true, false);
        }


        /// <summary>
        /// Validierung EMail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEmail_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !(validationService.IsEMailValid(txtEmail.Text, true, false));
        }

        /// <summary>
        /// Returns true when the representative is locked elsewhere and editing must stop, false
        /// otherwise. Part 3 serves only as a probe: if it is granted it is released again right
        /// away, so only the part 4 lock stays held. That lock is collected in ZVInBearbeitungLock.
        /// The method returns false even when the part 4 lock is not granted.
        /// </summary>
        private bool SperrverwaltungZustellvertreter()
        {
            ILockingManager<ITorderelSqlConnection> lockingmanager = controller.WorkItem.Services.Get<ILockingManager<ITorderelSqlConnection>>();
            LockingConstraints constraints = new LockingConstraints
            {
                ApplicationPartId = 3,
                AdditionalConstraints =
                {
                    { "Begriff1", -1 },
                    { "Begriff2", controller.IdZustellvertreter },
                }
            };

            // The assigned lock is stored only when nothing conflicts, so that the release below
            // has a lock to remove.
            ILockingResult result = lockingmanager.AddLock("LOCk", constraints);
            if(result.ConflictingLocks.Count == 0)
            {
                controller.ZVSendetLock = result.AssignedLock;
            }

            //Abweisung bei bestehender Sperre
            if (result.ResultType == LockingResultType.Conflict)
            {
                // The first conflicting lock is enough: the user sees who holds it and on which
                // workstation, and the method returns at once.
                foreach (ILock conflictinglock in result.ConflictingLocks)
                {
                    controller.ShowCantEditSendingRepresentativeMessage(conflictinglock.UserName, conflictinglock.WorkStationName);
                    return true;
                }
            }
            else
            {
                // No conflict: the probe lock taken above is released and the reference cleared,
                // so the part 3 lock is never held past this check.
                lockingmanager.RemoveLock("LOCk", controller.ZVSendetLock);
                controller.ZVSendetLock = null;
            }
                
            //2. Sperren Zustellvertreter aufgerufen/
            constraints = new LockingConstraints
            {
                ApplicationPartId = 4,
                AdditionalConstraints =
                {
                    { "Begriff1", -1 },
                    { "Begriff2", controller.IdZustellvertreter },
                    { "Begriff4", "ZustellvertreterBearbeitet" }
                }
            };

            // This lock is kept, added to the controller's list rather than replacing an earlier
            // one, so several representatives can be held during one session.
            result = lockingmanager.AddLock("LOCk", constraints);
            if (result.ConflictingLocks.Count == 0)
            {
                controller.ZVInBearbeitungLock.Add(result.AssignedLock);
            }

            return false;
        }

        /// <summary>
        /// Batch form of the lock check for deletion, run id by id in list order. The first
        /// conflict ends the whole batch with true. Part 4 locks already taken for earlier ids stay
        /// in ZVInBearbeitungLock. An empty list takes no locks and returns false.
        /// </summary>
        private bool SperrverwaltungZustellvertreter(List<string> Ids)
        {
            //Sperren alle Zustellvertreter/
            foreach (string myid in Ids)
            {
                ILockingManager<ITorderelSqlConnection> lockingmanager = controller.WorkItem.Services.Get<ILockingManager<ITorderelSqlConnection>>();
                LockingConstraints constraints = new LockingConstraints
                {
                    ApplicationPartId = 3,
                    AdditionalConstraints =
                {
                    { "Begriff1", -1 },
                    { "Begriff2", Convert.ToInt32(myid) },
                }
                };

                ILockingResult result = lockingmanager.AddLock("LOCk", constraints);
                if (result.ConflictingLocks.Count == 0)
                {
                    controller.ZVSendetLock = result.AssignedLock;
                }

                //Abweisung bei bestehender Sperre
                if (result.ResultType == LockingResultType.Conflict)
                {
                    foreach (ILock conflictinglock in result.ConflictingLocks)
                    {
                        controller.ShowCantEditSendingRepresentativeMessage(conflictinglock.UserName, conflictinglock.WorkStationName);
                        return true;
                    }
                }
                else
                {
                    lockingmanager.RemoveLock("LOCk", controller.ZVSendetLock);
                    controller.ZVSendetLock = null;
                }

                //2. Sperren Zustellvertreter aufgerufen/
                constraints = new LockingConstraints
                {
                    ApplicationPartId = 4,
                    AdditionalConstraints =
                {
                    { "Begriff1", -1 },
                    { "Begriff2", Convert.ToInt32(myid) },
                    { "Begriff4", "ZustellvertreterBearbeitet" }
                }
                };

                result = lockingmanager.AddLock("LOCk", constraints);
                if (result.ConflictingLocks.Count == 0)
                {
                    controller.ZVInBearbeitungLock.Add(result.AssignedLock);
                }
            }
            return false;
        }

        private void ellNeuerZustellvertreter_LinkClicked(object sender, EventArgs e)
        {
            controller.SetEinstellungenDirty("1");

            txtHausnummer.ReadOnly = false;
            ellZustellvertreterImportieren.Enabled = true;
            txtName.ReadOnly = false;
            txtOrt.ReadOnly = false;
            txtPLZ.ReadOnly = false;
            txtStrasse.ReadOnly = false;
            txtUstID.ReadOnly = false;
            gridcomboLand.Enabled = true;
            txtEmail.ReadOnly = false;
            txtSteuernummer.ReadOnly = false;
            txtTelefonnummer.ReadOnly = false;
            txtBZStNr.ReadOnly = false;
            txtAccountID.ReadOnly = false;
            gridZertifikat.Enabled = true;
            ellHinzufuegen.Enabled = true;
            ellCallCheckliste.Enabled = true;
            cbDefaultRepresentative.Enabled = true;

            // Both country selections and the registration progress are reset, so nothing from the
            // previously shown representative carries over to the new one.
            cbUstIdCountry.SelectedValue = null;
            gridcomboLand.SelectedValue = null;
            txtHausnummer.Text = "";
            txtName.Text = "";
            txtOrt.Text = "";
            txtPLZ.Text = "";
            txtStrasse.Text = "";
            txtUstID.Text = "";
            txtEmail.Text = "";
            txtSteuernummer.Text = "";
            txtTelefonnummer.Text = "";
            txtBZStNr.Text = "";
            txtAccountID.Text = "";
            controller.ResetRegistrierungsFortschritt();
            cbDefaultRepresentative.Checked = false;


            controller.dsZertifikate.Clear();
            WriteGridSettings();
            gridZertifikat.DataSource = controller.dsZertifikate;

            btnAendernSpeichern.Text = "&Übernehmen";

            controller.EnableAendernSpeichern(false);
            // Same pre-decrement as in btnZustellvertreterNeu_Click: every new entry takes the
            // next lower value of IdNewZustellvertreter.
            controller.IdZustellvertreter = --controller.IdNewZustellvertreter;


            controller.bNewZustellvertreter = true;

            gridRepresentatives.DataSource = controller.dsRepresentatives;
            ReadGridSettings();
            gridRepresentatives.GetColumn(0, 0).Visible = false;
            gridRepresentatives.GetColumn(0, 1).Visible = false;
            GridEnhancements.HideAndExcludeFromSettingsDialog(gridRepresentatives.GetColumn(0, "BZSt-RegistrierungsProzessFortschritt"));

            controller.EnableAendernSpeichern(true);
            // Marks the controller as editing, which the select-while-editing prompt relies on.
            controller.ZustellvertreterInAenderung = true;

            txtName.Focus();
        }

        private void txtBZStNr_Validating(object sender, CancelEventArgs e)
        {
            // The BZSt number is validated when focus leaves the field, and again against the
            // controller value on save.
            e.Cancel = !validationService.IsBZStNummerValid(txtBZStNr.Text, true, false);
        }

        private void txtAccountID_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !validationService.IsAccountIdValid(txtAccountID.Text, true, false);
        }

        private void gridcomboLand_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only Germany makes the tax number field show the ELSTER-format hint, matching the
            // format check applied on save.
            if (gridcomboLand.SelectedValue != null && gridcomboLand.SelectedValue.ToString() == "DE")
            {
                elSteuernummer.Text = "Steuernummer*:";
                elSteuernummerZusatz.Visible = true;
            }
            else
            {
                elSteuernummer.Text = "Steuernummer:";
                elSteuernummerZusatz.Visible = false;
            }
        }

        private void ellCallCheckliste_LinkClicked(object sender, EventArgs e)
        {
            controller.ShowRegistrierungsCheckliste();
        }

        #region CopyToClipboard
        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                IExtendedGridCommonFunctions exGridCommon = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                exGridCommon.CopyAllEntriesToClipboard(gridRepresentatives);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {
                IExtendedGridCommonFunctions exGridCommon = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                exGridCommon.CopySelectedEntriesToClipboard(gridRepresentatives);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion

        #region Designer

        private IContainer components = null;
        private WindowSmartPartInfo windowSmartPartInfo1;
        private BindingSource bindingSourceEinstellungenZustellvertreter;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedLabel extendedLabel11;
        private ExtendedTextBox txtSteuernummer;
        private ExtendedTextBox txtEmail;
        private ExtendedTextBox txtOrt;
        private ExtendedTextBox txtHausnummer;
        private ExtendedTextBox txtName;
        private ExtendedTextBox txtUstID;
        private ExtendedTextBox txtTelefonnummer;
        private ExtendedTextBox txtPLZ;
        private ExtendedTextBox txtStrasse;
        private ExtendedLabel elSteuernummer;
        private ExtendedLabel extendedLabel9;
        private ExtendedLabel extendedLabel8;
        private ExtendedLabel extendedLabel7;
        private ExtendedLabel extendedLabel6;
        private ExtendedLabel extendedLabel5;
        private ExtendedLabel extendedLabel4;
        private ExtendedLabel extendedLabel3;
        private ExtendedLabel extendedLabel2;
        private ExtendedGridComboBox gridcomboLand;
        private ExtendedTextBox txtBZStNr;
        private ExtendedLabel extendedLabel12;
        private ExtendedLabel extendedLabel1;
        private ExtendedTextBox txtAccountID;
        private ExtendedLinkLabel ellHinzufuegen;
        private ExtendedGrid gridZertifikat;
        private ExtendedGrid gridRepresentatives;
        private Button btnAendernSpeichern;
        private MarkerProvider markerProvider1;
        private ExtendedLinkLabel ellZustellvertreterImportieren;
        private ExtendedCheckBox cbDefaultRepresentative;
        private ExtendedLinkLabel ellNeuerZustellvertreter;
        private ExtendedComboBox cbUstIdCountry;
        private ExtendedLabel txtStatusRegistrierung;
        private ExtendedLabel extendedLabel10;
        private TableLayoutPanel tlpCheckliste;
        private ExtendedLinkLabel ellCallCheckliste;
        private ExtendedLabel elSteuernummerZusatz;
        private ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EinstellungZustellvertreterView));
            this.windowSmartPartInfo1 = new WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new ExtendedTableLayoutPanel();
            this.txtAccountID = new ExtendedTextBox();
            this.txtBZStNr = new ExtendedTextBox();
            this.extendedLabel12 = new ExtendedLabel();
            this.extendedLabel1 = new ExtendedLabel();
            this.txtSteuernummer = new ExtendedTextBox();
            this.txtEmail = new ExtendedTextBox();
            this.txtOrt = new ExtendedTextBox();
            this.txtHausnummer = new ExtendedTextBox();
            this.txtUstID = new ExtendedTextBox();
            this.txtTelefonnummer = new ExtendedTextBox();
            this.txtPLZ = new ExtendedTextBox();
            this.txtStrasse = new ExtendedTextBox();
            this.elSteuernummer = new ExtendedLabel();
            this.extendedLabel9 = new ExtendedLabel();
            this.extendedLabel8 = new ExtendedLabel();
            this.extendedLabel7 = new ExtendedLabel();
            this.extendedLabel6 = new ExtendedLabel();
            this.extendedLabel5 = new ExtendedLabel();
            this.extendedLabel4 = new ExtendedLabel();
            this.extendedLabel3 = new ExtendedLabel();
            this.extendedLabel2 = new ExtendedLabel();
            this.extendedLabel11 = new ExtendedLabel();
            this.txtName = new ExtendedTextBox();
            this.gridcomboLand = new ExtendedGridComboBox();
            this.ellHinzufuegen = new ExtendedLinkLabel();
            this.gridZertifikat = new ExtendedGrid();
            this.ellZustellvertreterImportieren = new ExtendedLinkLabel();
            this.gridRepresentatives = new ExtendedGrid();
            this.ellNeuerZustellvertreter = new ExtendedLinkLabel();
            this.cbDefaultRepresentative = new ExtendedCheckBox();
            this.cbUstIdCountry = new ExtendedComboBox();
            this.btnAendernSpeichern = new Button();
            this.tlpCheckliste = new TableLayoutPanel();
            this.txtStatusRegistrierung = new ExtendedLabel();
            this.extendedLabel10 = new ExtendedLabel();
            this.ellCallCheckliste = new ExtendedLinkLabel();
            this.elSteuernummerZusatz = new ExtendedLabel();
            this.markerProvider1 = new MarkerProvider();
            this.infoProvider = new SmartPartInfoProvider();
            this.toolTip1 = new ToolTip(this.components);
            this.bindingSourceEinstellungenZustellvertreter = new BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            this.tlpCheckliste.SuspendLayout();
            ((ISupportInitialize)(this.markerProvider1)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceEinstellungenZustellvertreter)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Size = new Size(800, 600);
            this.windowSmartPartInfo1.Title = "Zustellvertreter";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 10;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.extendedTableLayoutPanel1.Controls.Add(this.txtAccountID, 7, 19);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtBZStNr, 2, 19);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel12, 5, 19);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 0, 19);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtSteuernummer, 7, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtEmail, 7, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtOrt, 7, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtHausnummer, 7, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtUstID, 3, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtTelefonnummer, 2, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtPLZ, 2, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtStrasse, 2, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.elSteuernummer, 5, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel9, 0, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel8, 5, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel7, 0, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 5, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 0, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 5, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 0, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 0, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel11, 5, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtName, 2, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboLand, 7, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellHinzufuegen, 0, 21);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridZertifikat, 0, 23);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellZustellvertreterImportieren, 0, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridRepresentatives, 0, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellNeuerZustellvertreter, 0, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbDefaultRepresentative, 0, 25);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbUstIdCountry, 2, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAendernSpeichern, 9, 27);
            this.extendedTableLayoutPanel1.Controls.Add(this.tlpCheckliste, 0, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.elSteuernummerZusatz, 5, 21);
            this.extendedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 29;
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Size = new Size(545, 750);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // txtAccountID
            // 
            this.txtAccountID.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtAccountID, 3);
            this.txtAccountID.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "BZStAccountId", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtAccountID.Dock = DockStyle.Fill;
            this.txtAccountID.Location = new Point(384, 556);
            this.txtAccountID.Margin = new Padding(0);
            this.txtAccountID.Name = "txtAccountID";
            this.markerProvider1.SetNoteLinkText(this.txtAccountID, "");
            this.markerProvider1.SetNoteText(this.txtAccountID, "");
            this.txtAccountID.ReadOnly = true;
            this.txtAccountID.Size = new Size(161, 22);
            this.txtAccountID.TabIndex = 24;
            this.txtAccountID.Validating += new CancelEventHandler(this.txtAccountID_Validating);
            // 
            // txtBZStNr
            // 
            this.txtBZStNr.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtBZStNr, 2);
            this.txtBZStNr.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "BZStNr", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtBZStNr.Dock = DockStyle.Fill;
            this.txtBZStNr.Location = new Point(90, 556);
            this.txtBZStNr.Margin = new Padding(0);
            this.txtBZStNr.Name = "txtBZStNr";
            this.markerProvider1.SetNoteLinkText(this.txtBZStNr, "");
            this.markerProvider1.SetNoteText(this.txtBZStNr, "");
            this.txtBZStNr.ReadOnly = true;
            this.txtBZStNr.Size = new Size(161, 22);
            this.txtBZStNr.TabIndex = 22;
            this.txtBZStNr.Validating += new CancelEventHandler(this.txtBZStNr_Validating);
            // 
            // extendedLabel12
            // 
            this.extendedLabel12.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel12.Location = new Point(273, 556);
            this.extendedLabel12.Margin = new Padding(0);
            this.extendedLabel12.Name = "extendedLabel12";
            this.extendedLabel12.Size = new Size(101, 23);
            this.extendedLabel12.TabIndex = 23;
            this.extendedLabel12.Text = "Benutzerkonto-ID:";
            this.extendedLabel12.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel1.Location = new Point(0, 556);
            this.extendedLabel1.Margin = new Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new Size(80, 23);
            this.extendedLabel1.TabIndex = 21;
            this.extendedLabel1.Text = "BZSt-Nummer:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // txtSteuernummer
            // 
            this.txtSteuernummer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSteuernummer.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtSteuernummer, 3);
            this.txtSteuernummer.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterSteuernummer", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtSteuernummer.Location = new Point(384, 523);
            this.txtSteuernummer.Margin = new Padding(0);
            this.txtSteuernummer.Name = "txtSteuernummer";
            this.markerProvider1.SetNoteLinkText(this.txtSteuernummer, "");
            this.markerProvider1.SetNoteText(this.txtSteuernummer, "");
            this.txtSteuernummer.ReadOnly = true;
            this.txtSteuernummer.Size = new Size(161, 22);
            this.txtSteuernummer.TabIndex = 20;
            // 
            // txtEmail
            // 
            this.txtEmail.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtEmail, 3);
            this.txtEmail.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterEmail", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtEmail.Dock = DockStyle.Fill;
            this.txtEmail.Location = new Point(384, 490);
            this.markerProvider1.SetMandatory(this.txtEmail, true);
            this.txtEmail.Margin = new Padding(0);
            this.txtEmail.Name = "txtEmail";
            this.markerProvider1.SetNoteLinkText(this.txtEmail, "");
            this.markerProvider1.SetNoteText(this.txtEmail, "");
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new Size(161, 22);
            this.txtEmail.TabIndex = 16;
            this.txtEmail.Validating += new CancelEventHandler(this.txtEmail_Validating);
            // 
            // txtOrt
            // 
            this.txtOrt.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtOrt, 3);
            this.txtOrt.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterOrt", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtOrt.Dock = DockStyle.Fill;
            this.txtOrt.Location = new Point(384, 457);
            this.markerProvider1.SetMandatory(this.txtOrt, true);
            this.txtOrt.Margin = new Padding(0);
            this.txtOrt.Name = "txtOrt";
            this.markerProvider1.SetNoteLinkText(this.txtOrt, "");
            this.markerProvider1.SetNoteText(this.txtOrt, "");
            this.txtOrt.ReadOnly = true;
            this.txtOrt.Size = new Size(161, 22);
            this.txtOrt.TabIndex = 12;
            // 
            // txtHausnummer
            // 
            this.txtHausnummer.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtHausnummer, 3);
            this.txtHausnummer.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterHausnummer", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtHausnummer.Location = new Point(384, 424);
            this.markerProvider1.SetMandatory(this.txtHausnummer, true);
            this.txtHausnummer.Margin = new Padding(0);
            this.txtHausnummer.Name = "txtHausnummer";
            this.markerProvider1.SetNoteLinkText(this.txtHausnummer, "");
            this.markerProvider1.SetNoteText(this.txtHausnummer, "");
            this.txtHausnummer.ReadOnly = true;
            this.txtHausnummer.Size = new Size(60, 22);
            this.txtHausnummer.TabIndex = 8;
            // 
            // txtUstID
            // 
            this.txtUstID.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtUstID.CaptionAlign = default(CaptionAlignment);
            this.txtUstID.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterUstID", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtUstID.Location = new Point(153, 523);
            this.txtUstID.Margin = new Padding(3, 0, 0, 0);
            this.txtUstID.Name = "txtUstID";
            this.markerProvider1.SetNoteLinkText(this.txtUstID, "");
            this.markerProvider1.SetNoteText(this.txtUstID, "");
            this.txtUstID.ReadOnly = true;
            this.txtUstID.Size = new Size(98, 22);
            this.txtUstID.TabIndex = 18;
            // 
            // txtTelefonnummer
            // 
            this.txtTelefonnummer.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtTelefonnummer, 2);
            this.txtTelefonnummer.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterTelefonnummer", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtTelefonnummer.Dock = DockStyle.Fill;
            this.txtTelefonnummer.Location = new Point(90, 490);
            this.markerProvider1.SetMandatory(this.txtTelefonnummer, true);
            this.txtTelefonnummer.Margin = new Padding(0);
            this.txtTelefonnummer.Name = "txtTelefonnummer";
            this.markerProvider1.SetNoteLinkText(this.txtTelefonnummer, "");
            this.markerProvider1.SetNoteText(this.txtTelefonnummer, "");
            this.txtTelefonnummer.ReadOnly = true;
            this.txtTelefonnummer.Size = new Size(161, 22);
            this.txtTelefonnummer.TabIndex = 14;
            this.txtTelefonnummer.Validating += new CancelEventHandler(this.txtTelefonnummer_Validating);
            // 
            // txtPLZ
            // 
            this.txtPLZ.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtPLZ, 2);
            this.txtPLZ.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterPLZ", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtPLZ.Location = new Point(90, 457);
            this.markerProvider1.SetMandatory(this.txtPLZ, true);
            this.txtPLZ.Margin = new Padding(0);
            this.txtPLZ.Name = "txtPLZ";
            this.markerProvider1.SetNoteLinkText(this.txtPLZ, "");
            this.markerProvider1.SetNoteText(this.txtPLZ, "");
            this.txtPLZ.ReadOnly = true;
            this.txtPLZ.Size = new Size(60, 22);
            this.txtPLZ.TabIndex = 10;
            // 
            // txtStrasse
            // 
            this.txtStrasse.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtStrasse, 2);
            this.txtStrasse.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterStrasse", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtStrasse.Dock = DockStyle.Fill;
            this.txtStrasse.Location = new Point(90, 424);
            this.markerProvider1.SetMandatory(this.txtStrasse, true);
            this.txtStrasse.Margin = new Padding(0);
            this.txtStrasse.Name = "txtStrasse";
            this.markerProvider1.SetNoteLinkText(this.txtStrasse, "");
            this.markerProvider1.SetNoteText(this.txtStrasse, "");
            this.txtStrasse.ReadOnly = true;
            this.txtStrasse.Size = new Size(161, 22);
            this.txtStrasse.TabIndex = 6;
            // 
            // elSteuernummer
            // 
            this.elSteuernummer.ForeColor = Color.FromArgb(15, 15, 15);
            this.elSteuernummer.Location = new Point(273, 523);
            this.elSteuernummer.Margin = new Padding(0);
            this.elSteuernummer.Name = "elSteuernummer";
            this.elSteuernummer.Size = new Size(93, 23);
            this.elSteuernummer.TabIndex = 19;
            this.elSteuernummer.Text = "Steuernummer:";
            this.elSteuernummer.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel9
            // 
            this.extendedLabel9.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel9.Location = new Point(0, 523);
            this.extendedLabel9.Margin = new Padding(0);
            this.extendedLabel9.Name = "extendedLabel9";
            this.extendedLabel9.Size = new Size(67, 23);
            this.extendedLabel9.TabIndex = 17;
            this.extendedLabel9.Text = "USt-IdNr.:";
            this.extendedLabel9.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel8
            // 
            this.extendedLabel8.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel8.Location = new Point(273, 490);
            this.extendedLabel8.Margin = new Padding(0);
            this.extendedLabel8.Name = "extendedLabel8";
            this.extendedLabel8.Size = new Size(49, 23);
            this.extendedLabel8.TabIndex = 15;
            this.extendedLabel8.Text = "E-Mail:";
            this.extendedLabel8.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel7
            // 
            this.extendedLabel7.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel7.Location = new Point(0, 490);
            this.extendedLabel7.Margin = new Padding(0);
            this.extendedLabel7.Name = "extendedLabel7";
            this.extendedLabel7.Size = new Size(61, 23);
            this.extendedLabel7.TabIndex = 13;
            this.extendedLabel7.Text = "Telefon:";
            this.extendedLabel7.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel6
            // 
            this.extendedLabel6.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel6.Location = new Point(273, 457);
            this.extendedLabel6.Margin = new Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new Size(37, 23);
            this.extendedLabel6.TabIndex = 11;
            this.extendedLabel6.Text = "Ort:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel5.Location = new Point(0, 457);
            this.extendedLabel5.Margin = new Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new Size(61, 23);
            this.extendedLabel5.TabIndex = 9;
            this.extendedLabel5.Text = "PLZ:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel4.Location = new Point(273, 424);
            this.extendedLabel4.Margin = new Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new Size(79, 23);
            this.extendedLabel4.TabIndex = 7;
            this.extendedLabel4.Text = "Hausnummer:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel3.Location = new Point(0, 424);
            this.extendedLabel3.Margin = new Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new Size(61, 23);
            this.extendedLabel3.TabIndex = 5;
            this.extendedLabel3.Text = "Straße:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel2.Location = new Point(0, 391);
            this.extendedLabel2.Margin = new Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new Size(61, 23);
            this.extendedLabel2.TabIndex = 1;
            this.extendedLabel2.Text = "Name:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel11
            // 
            this.extendedLabel11.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel11.Location = new Point(273, 391);
            this.extendedLabel11.Margin = new Padding(0);
            this.extendedLabel11.Name = "extendedLabel11";
            this.extendedLabel11.Size = new Size(49, 23);
            this.extendedLabel11.TabIndex = 3;
            this.extendedLabel11.Text = "Land:";
            this.extendedLabel11.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // txtName
            // 
            this.txtName.CaptionAlign = default(CaptionAlignment);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtName, 2);
            this.txtName.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterName", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.Dock = DockStyle.Fill;
            this.txtName.Location = new Point(90, 391);
            this.markerProvider1.SetMandatory(this.txtName, true);
            this.txtName.Margin = new Padding(0);
            this.txtName.Name = "txtName";
            this.markerProvider1.SetNoteLinkText(this.txtName, "");
            this.markerProvider1.SetNoteText(this.txtName, "");
            this.txtName.ReadOnly = true;
            this.txtName.Size = new Size(161, 22);
            this.txtName.TabIndex = 2;
            // 
            // gridcomboLand
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridcomboLand, 3);
            this.gridcomboLand.DataBindings.Add(new Binding("SelectedValue", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterCountry", true, DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboLand.DisplayMember = null;
            this.gridcomboLand.Enabled = false;
            this.gridcomboLand.Location = new Point(384, 391);
            this.markerProvider1.SetMandatory(this.gridcomboLand, true);
            this.gridcomboLand.Margin = new Padding(0);
            this.gridcomboLand.MinimumSize = new Size(50, 21);
            this.gridcomboLand.Name = "gridcomboLand";
            this.markerProvider1.SetNoteLinkText(this.gridcomboLand, "");
            this.markerProvider1.SetNoteText(this.gridcomboLand, "");
            this.gridcomboLand.OwnerWorkItem = null;
            this.gridcomboLand.SelectedItem = null;
            this.gridcomboLand.SelectedRow = null;
            this.gridcomboLand.SelectedValue = null;
            this.gridcomboLand.Size = new Size(161, 21);
            this.gridcomboLand.TabIndex = 4;
            this.gridcomboLand.ValueMember = null;
            this.gridcomboLand.SelectedValueChanged += new EventHandler(this.gridcomboLand_SelectedValueChanged);
            // 
            // ellHinzufuegen
            // 
            this.ellHinzufuegen.AccessibleName = "Zertifikat hinzufügen/ändern";
            this.ellHinzufuegen.AccessibleRole = AccessibleRole.Link;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellHinzufuegen, 4);
            this.ellHinzufuegen.Dock = DockStyle.Fill;
            this.ellHinzufuegen.Enabled = false;
            this.ellHinzufuegen.HintContent = null;
            this.ellHinzufuegen.ImageContent = ((Image)(resources.GetObject("ellHinzufuegen.ImageContent")));
            this.ellHinzufuegen.Location = new Point(0, 589);
            this.ellHinzufuegen.Margin = new Padding(0);
            this.ellHinzufuegen.Name = "ellHinzufuegen";
            this.ellHinzufuegen.Size = new Size(251, 23);
            this.ellHinzufuegen.TabIndex = 26;
            this.ellHinzufuegen.TextContent = "Zertifikat hinzufügen/ändern";
            this.ellHinzufuegen.TextContentActivatedFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellHinzufuegen.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellHinzufuegen.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ellHinzufuegen.TextContentForeColor = Color.FromArgb(15, 15, 15);
            this.ellHinzufuegen.TextContentHoverForeColor = Color.FromArgb(15, 15, 15);
            this.toolTip1.SetToolTip(this.ellHinzufuegen, "Zertifikat hinzufügen/ändern");
            this.ellHinzufuegen.LinkClicked += new EventHandler(this.ellHinzufuegen_LinkClicked);
            // 
            // gridZertifikat
            // 
            this.gridZertifikat.ActiveCell = null;
            this.gridZertifikat.ActiveRow = null;
            this.gridZertifikat.AlphaNumericComparisonMode = default(AlphaNumericComparisonMode);
            this.gridZertifikat.BodyContextMenuKey = null;
            this.gridZertifikat.CalcFrequency = default(CalcFrequency);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridZertifikat, 10);
            this.gridZertifikat.CommandBarHost = null;
            this.gridZertifikat.DefaultSettings = null;
            this.gridZertifikat.DefaultSettingsContextKey = null;
            this.gridZertifikat.DeferredCalculationsEnabled = false;
            this.gridZertifikat.Dock = DockStyle.Fill;
            this.gridZertifikat.Enabled = false;
            this.gridZertifikat.GotoSearchStrategy = null;
            this.gridZertifikat.GridSettingsChanged = false;
            this.gridZertifikat.GroupByRowContextMenuKey = null;
            this.gridZertifikat.HeaderContextMenuKey = null;
            this.gridZertifikat.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridZertifikat.Key = null;
            this.gridZertifikat.Location = new Point(0, 622);
            this.gridZertifikat.Margin = new Padding(0);
            this.gridZertifikat.MultiSelect = true;
            this.gridZertifikat.Name = "gridZertifikat";
            this.gridZertifikat.NoDataPrompt = "Keine Daten vorhanden";
            this.gridZertifikat.OwnerWorkItem = null;
            this.gridZertifikat.PrintTorderelIcon = false;
            this.gridZertifikat.PrintFooter = false;
            this.gridZertifikat.PrintHeader = false;
            this.gridZertifikat.PrintOrientationLandscape = false;
            this.gridZertifikat.ResetColumnCaption = true;
            this.gridZertifikat.SelectedValue = null;
            this.gridZertifikat.ShowNoDataPrompt = false;
            this.gridZertifikat.SimpleSearchProvider = null;
            this.gridZertifikat.Size = new Size(545, 52);
            this.gridZertifikat.TabIndex = 27;
            this.gridZertifikat.UniversalLayoutGridSettings = null;
            this.gridZertifikat.UniversalLayoutGridSettingsContext = null;
            this.gridZertifikat.UseCalcManager = false;
            this.gridZertifikat.UseDefaultColors = true;
            this.gridZertifikat.ValueMember = null;
            this.gridZertifikat.KeyDown += new EventHandler<KeyEventArgs>(this.gridZertifikat_KeyDown);
            // 
            // ellZustellvertreterImportieren
            // 
            this.ellZustellvertreterImportieren.AccessibleName = "Zustellvertreter aus Stammdaten lesen";
            this.ellZustellvertreterImportieren.AccessibleRole = AccessibleRole.Link;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellZustellvertreterImportieren, 6);
            this.ellZustellvertreterImportieren.Enabled = false;
            this.ellZustellvertreterImportieren.HintContent = null;
            this.ellZustellvertreterImportieren.ImageContent = ((Image)(resources.GetObject("ellZustellvertreterImportieren.ImageContent")));
            this.ellZustellvertreterImportieren.Location = new Point(0, 320);
            this.ellZustellvertreterImportieren.Margin = new Padding(0);
            this.ellZustellvertreterImportieren.Name = "ellZustellvertreterImportieren";
            this.ellZustellvertreterImportieren.Size = new Size(374, 23);
            this.ellZustellvertreterImportieren.TabIndex = 0;
            this.ellZustellvertreterImportieren.TextContent = "Zustellvertreter aus Zentralen Stammdaten importieren";
            this.ellZustellvertreterImportieren.TextContentActivatedFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellZustellvertreterImportieren.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellZustellvertreterImportieren.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ellZustellvertreterImportieren.TextContentForeColor = Color.FromArgb(15, 15, 15);
            this.ellZustellvertreterImportieren.TextContentHoverForeColor = Color.FromArgb(15, 15, 15);
            this.toolTip1.SetToolTip(this.ellZustellvertreterImportieren, "Zustellvertreter aus Zentralen Stammdaten importieren");
            this.ellZustellvertreterImportieren.LinkClicked += new EventHandler(this.ellZustellvertreterImportieren_LinkClicked);
            // 
            // gridRepresentatives
            // 
            this.gridRepresentatives.ActiveCell = null;
            this.gridRepresentatives.ActiveRow = null;
            this.gridRepresentatives.AlphaNumericComparisonMode = default(AlphaNumericComparisonMode);
            this.gridRepresentatives.BodyContextMenuKey = null;
            this.gridRepresentatives.CalcFrequency = default(CalcFrequency);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridRepresentatives, 10);
            this.gridRepresentatives.CommandBarHost = null;
            this.gridRepresentatives.DefaultSettings = null;
            this.gridRepresentatives.DefaultSettingsContextKey = null;
            this.gridRepresentatives.DeferredCalculationsEnabled = false;
            this.gridRepresentatives.Dock = DockStyle.Fill;
            this.gridRepresentatives.GotoSearchStrategy = null;
            this.gridRepresentatives.GridSettingsChanged = false;
            this.gridRepresentatives.GroupByRowContextMenuKey = null;
            this.gridRepresentatives.HeaderContextMenuKey = null;
            this.gridRepresentatives.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridRepresentatives.Key = null;
            this.gridRepresentatives.Location = new Point(0, 43);
            this.gridRepresentatives.Margin = new Padding(0);
            this.gridRepresentatives.MinimumSize = new Size(771, 116);
            this.gridRepresentatives.MultiSelect = true;
            this.gridRepresentatives.Name = "gridRepresentatives";
            this.gridRepresentatives.NoDataPrompt = "Keine Daten vorhanden";
            this.gridRepresentatives.OwnerWorkItem = null;
            this.gridRepresentatives.PrintTorderelIcon = false;
            this.gridRepresentatives.PrintFooter = false;
            this.gridRepresentatives.PrintHeader = false;
            this.gridRepresentatives.PrintOrientationLandscape = false;
            this.gridRepresentatives.ResetColumnCaption = true;
            this.gridRepresentatives.RightToLeft = RightToLeft.No;
            this.gridRepresentatives.SelectedValue = null;
            this.gridRepresentatives.ShowNoDataPrompt = false;
            this.gridRepresentatives.SimpleSearchProvider = null;
            this.gridRepresentatives.Size = new Size(771, 267);
            this.gridRepresentatives.TabIndex = 32;
            this.gridRepresentatives.UniversalLayoutGridSettings = null;
            this.gridRepresentatives.UniversalLayoutGridSettingsContext = null;
            this.gridRepresentatives.UseCalcManager = false;
            this.gridRepresentatives.UseDefaultColors = true;
            this.gridRepresentatives.ValueMember = null;
            this.gridRepresentatives.SelectionChanged += new EventHandler<SelectionChangedEventArgs>(this.gridRepresentatives_SelectionChanged);
            this.gridRepresentatives.DoubleClickSelectedRow += new EventHandler<DoubleClickEventArgs>(this.gridRepresentatives_DoubleClickSelectedRow);
            this.gridRepresentatives.KeyDown += new EventHandler<KeyEventArgs>(this.gridRepresentatives_KeyDown);
            this.gridRepresentatives.KeyCodeEnterSelectedRow += new EventHandler<KeyCodeEnterEventArgs>(this.gridRepresentatives_KeyCodeEnterSelectedRow);
            // 
            // ellNeuerZustellvertreter
            // 
            this.ellNeuerZustellvertreter.AccessibleName = "Neuen Zustellvertreter anlegen";
            this.ellNeuerZustellvertreter.AccessibleRole = AccessibleRole.Link;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellNeuerZustellvertreter, 4);
            this.ellNeuerZustellvertreter.HintContent = null;
            this.ellNeuerZustellvertreter.ImageContent = ((Image)(resources.GetObject("ellNeuerZustellvertreter.ImageContent")));
            this.ellNeuerZustellvertreter.Location = new Point(0, 10);
            this.ellNeuerZustellvertreter.Margin = new Padding(0);
            this.ellNeuerZustellvertreter.Name = "ellNeuerZustellvertreter";
            this.ellNeuerZustellvertreter.Size = new Size(169, 23);
            this.ellNeuerZustellvertreter.TabIndex = 33;
            this.ellNeuerZustellvertreter.TextContent = "Neuen Zustellvertreter anlegen";
            this.ellNeuerZustellvertreter.TextContentActivatedFont = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold);
            this.ellNeuerZustellvertreter.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold);
            this.ellNeuerZustellvertreter.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ellNeuerZustellvertreter.TextContentForeColor = Color.FromArgb(15, 15, 15);
            this.ellNeuerZustellvertreter.TextContentHoverForeColor = Color.FromArgb(15, 15, 15);
            this.toolTip1.SetToolTip(this.ellNeuerZustellvertreter, "Neuen Zustellvertreter anlegen");
            this.ellNeuerZustellvertreter.LinkClicked += new EventHandler(this.ellNeuerZustellvertreter_LinkClicked);
            // 
            // cbDefaultRepresentative
            // 
            this.cbDefaultRepresentative.AutoSize = true;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.cbDefaultRepresentative, 10);
            this.cbDefaultRepresentative.DataBindings.Add(new Binding("Checked", this.bindingSourceEinstellungenZustellvertreter, "DefaultZustellvertreter", true));
            this.cbDefaultRepresentative.Enabled = false;
            this.cbDefaultRepresentative.Location = new Point(0, 684);
            this.cbDefaultRepresentative.Margin = new Padding(0);
            this.cbDefaultRepresentative.Name = "cbDefaultRepresentative";
            this.cbDefaultRepresentative.Size = new Size(343, 17);
            this.cbDefaultRepresentative.TabIndex = 25;
            this.cbDefaultRepresentative.Text = "Zustellvertreter als Standard für den aktuellen Mandanten festlegen";
            this.cbDefaultRepresentative.UseVisualStyleBackColor = true;
            // 
            // cbUstIdCountry
            // 
            this.cbUstIdCountry.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbUstIdCountry.CaptionAlign = default(CaptionAlignment);
            this.cbUstIdCountry.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "ZustellvertreterUstIdCountryCode", true, DataSourceUpdateMode.OnPropertyChanged));
            this.cbUstIdCountry.Location = new Point(90, 523);
            this.cbUstIdCountry.Margin = new Padding(0);
            this.cbUstIdCountry.Name = "cbUstIdCountry";
            this.markerProvider1.SetNoteLinkText(this.cbUstIdCountry, "");
            this.markerProvider1.SetNoteText(this.cbUstIdCountry, "");
            this.cbUstIdCountry.ReadOnly = true;
            this.cbUstIdCountry.Size = new Size(60, 23);
            this.cbUstIdCountry.TabIndex = 34;
            // 
            // btnAendernSpeichern
            // 
            this.btnAendernSpeichern.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAendernSpeichern.DataBindings.Add(new Binding("Enabled", this.bindingSourceEinstellungenZustellvertreter, "AendernSpeichernAktiv", true, DataSourceUpdateMode.OnPropertyChanged));
            this.btnAendernSpeichern.Enabled = false;
            this.btnAendernSpeichern.Location = new Point(484, 717);
            this.btnAendernSpeichern.Margin = new Padding(0);
            this.btnAendernSpeichern.MinimumSize = new Size(80, 23);
            this.btnAendernSpeichern.Name = "btnAendernSpeichern";
            this.markerProvider1.SetNoteLinkText(this.btnAendernSpeichern, "");
            this.markerProvider1.SetNoteText(this.btnAendernSpeichern, "");
            this.btnAendernSpeichern.Size = new Size(80, 23);
            this.btnAendernSpeichern.TabIndex = 30;
            this.btnAendernSpeichern.Text = "&Ändern";
            this.btnAendernSpeichern.UseVisualStyleBackColor = true;
            this.btnAendernSpeichern.Click += new EventHandler(this.btnAendernSpeichern_Click);
            // 
            // tlpCheckliste
            // 
            this.tlpCheckliste.ColumnCount = 3;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.tlpCheckliste, 10);
            this.tlpCheckliste.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpCheckliste.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tlpCheckliste.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpCheckliste.Controls.Add(this.txtStatusRegistrierung, 1, 0);
            this.tlpCheckliste.Controls.Add(this.extendedLabel10, 0, 0);
            this.tlpCheckliste.Controls.Add(this.ellCallCheckliste, 3, 0);
            this.tlpCheckliste.Dock = DockStyle.Fill;
            this.tlpCheckliste.Location = new Point(0, 358);
            this.tlpCheckliste.Margin = new Padding(0);
            this.tlpCheckliste.Name = "tlpCheckliste";
            this.tlpCheckliste.RowCount = 1;
            this.tlpCheckliste.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpCheckliste.Size = new Size(545, 23);
            this.tlpCheckliste.TabIndex = 38;
            // 
            // txtStatusRegistrierung
            // 
            this.txtStatusRegistrierung.DataBindings.Add(new Binding("Text", this.bindingSourceEinstellungenZustellvertreter, "RegistrierungsProzessStatusText", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtStatusRegistrierung.DataBindings.Add(new Binding("ForeColor", this.bindingSourceEinstellungenZustellvertreter, "RegistrierungsProzessStatusFarbe", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtStatusRegistrierung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtStatusRegistrierung.ForeColor = Color.FromArgb(15, 15, 15);
            this.txtStatusRegistrierung.Location = new Point(180, 0);
            this.txtStatusRegistrierung.Margin = new Padding(0);
            this.txtStatusRegistrierung.Name = "txtStatusRegistrierung";
            this.txtStatusRegistrierung.Size = new Size(110, 23);
            this.txtStatusRegistrierung.TabIndex = 37;
            this.txtStatusRegistrierung.Text = "unvollständig";
            this.txtStatusRegistrierung.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel10
            // 
            this.extendedLabel10.ForeColor = Color.FromArgb(15, 15, 15);
            this.extendedLabel10.Location = new Point(0, 0);
            this.extendedLabel10.Margin = new Padding(0);
            this.extendedLabel10.Name = "extendedLabel10";
            this.extendedLabel10.Size = new Size(180, 23);
            this.extendedLabel10.TabIndex = 36;
            this.extendedLabel10.Text = "Status der BOP-Registrierung:";
            this.extendedLabel10.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // ellCallCheckliste
            // 
            this.ellCallCheckliste.AutoSize = false;
            this.ellCallCheckliste.Enabled = false;
            this.ellCallCheckliste.HintContent = null;
            this.ellCallCheckliste.Location = new Point(290, 0);
            this.ellCallCheckliste.Margin = new Padding(0);
            this.ellCallCheckliste.Name = "ellCallCheckliste";
            this.ellCallCheckliste.Size = new Size(255, 23);
            this.ellCallCheckliste.TabIndex = 35;
            this.ellCallCheckliste.TextContent = "Status-Checkliste für Registrierungsprozess";
            this.ellCallCheckliste.TextContentActivatedFont = new Font("Microsoft Sans Serif", 10.3125F, FontStyle.Bold);
            this.ellCallCheckliste.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 10.3125F, FontStyle.Bold);
            this.ellCallCheckliste.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ellCallCheckliste.TextContentForeColor = Color.FromArgb(15, 15, 15);
            this.ellCallCheckliste.TextContentHoverForeColor = Color.FromArgb(15, 15, 15);
            this.toolTip1.SetToolTip(this.ellCallCheckliste, "Status-Checkliste für Registrierungsprozess");
            this.ellCallCheckliste.UseDefaultImageContent = true;
            this.ellCallCheckliste.LinkClicked += new EventHandler(this.ellCallCheckliste_LinkClicked);
            // 
            // elSteuernummerZusatz
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.elSteuernummerZusatz, 4);
            this.elSteuernummerZusatz.ForeColor = Color.FromArgb(15, 15, 15);
            this.elSteuernummerZusatz.Location = new Point(273, 589);
            this.elSteuernummerZusatz.Margin = new Padding(0);
            this.elSteuernummerZusatz.Name = "elSteuernummerZusatz";
            this.elSteuernummerZusatz.Size = new Size(120, 23);
            this.elSteuernummerZusatz.TabIndex = 20;
            this.elSteuernummerZusatz.Text = "*im ELSTER-Format";
            this.elSteuernummerZusatz.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // markerProvider1
            // 
            this.markerProvider1.LegacyFieldColor = Color.FromArgb(0, 0, 255);
            this.markerProvider1.NoteFieldColor = Color.FromArgb(0, 128, 0);
            // 
            // bindingSourceEinstellungenZustellvertreter
            // 
            this.bindingSourceEinstellungenZustellvertreter.DataSource = typeof(EinstellungenController);
            this.bindingSourceEinstellungenZustellvertreter.CurrentItemChanged += new EventHandler(this.bindingSourceEinstellungenZustellvertreter_CurrentItemChanged);
            // 
            // EinstellungZustellvertreterView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(0, 750);
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "EinstellungZustellvertreterView";
            this.Size = new Size(545, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel1.PerformLayout();
            this.tlpCheckliste.ResumeLayout(false);
            ((ISupportInitialize)(this.markerProvider1)).EndInit();
            ((ISupportInitialize)(this.bindingSourceEinstellungenZustellvertreter)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
