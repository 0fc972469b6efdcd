using System;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.WorkItemModel;
using System.Collections.Generic;
using Torderel.Framework.SettingsModel;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.EventModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Die GUI für die Auswahl von verknüpften EU-Vorsteuervergütungs-Belegen
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.AuswahlBelegeView")]
    [ActionContext("View")]
    public class AuswahlBelegeView : UserControl, ISmartPartInfoProvider
    {
        #region Fields

        private AuswahlBelegeController controller;

        private ISettingsManager settingsManager;

        private System.ComponentModel.IContainer components = null;

        private BindingSource bindingSourceAuswahlBelege;
        private WindowSmartPartInfo windowSmartPartInfo1;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedLabel extendedLabel1;
        private ExtendedGrid gridAuswahlBelege;
        private Button btnOK;
        private Button btnAbbrechen;
        private ExtendedLabel extendedLabel2;
        private SmartPartInfoProvider infoProvider;
        #endregion

        #region Menu Actions


        #region Von Anwender vergebene Kontextmenüs

        #region Kontextmenüs für die Übernahme von Daten aus der Zwischenablage

        /// <summary>
        /// Anzeigen des Menüs "Übernahme alle einfügen " in die Zwischenablage
        /// </summary>
        /// <param name="status">Status des Menüs für die Zwischenablage</param>
        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// Anzeigen des Menüs "Übernahme ausgewählte einfügen " in die Zwischenablage
        /// </summary>
        /// <param name="status">Status des Menüs für die Zwischenablage</param>
        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }


        /// <summary>
        /// Kopiert alle Einträge in die Zwischenablage
        /// </summary>
        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {

                IExtendedGridCommonFunctions icgcf = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                icgcf.CopyAllEntriesToClipboard(gridAuswahlBelege);
            }
            catch (Exception en_x)
            {
                EuvvExceptionHandler.TraceAndShowException(en_x, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Kopiert die ausgewählten Einträge in die Zwischenablage
        /// </summary>
        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {

                IExtendedGridCommonFunctions icgcf = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                icgcf.CopySelectedEntriesToClipboard(gridAuswahlBelege);
            }
            catch (Exception en_x)
            {
                EuvvExceptionHandler.TraceAndShowException(en_x, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion 

        #endregion Von Anwender vergebene Kontextmenüs

        #region Einstellungen

        /// <summary>
        /// Anzeigen des Menüs "Tabellen...""
        /// </summary>
        /// <param name="status">Status des Menüs "Tabellen..."</param>
        [ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
        {
	        status.Executable = true;
        }

        /// <summary>
        /// Öffnet den Dialog "Tabellen..."
        /// </summary>
        [ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungen()
        {
            try
            {
	            gridAuswahlBelege.ShowGridSettingsDialog();
            }
            catch (Exception en_x)
            {
                EuvvExceptionHandler.TraceAndShowException(en_x, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// Initialisiert eine neue Klasse <see cref="AuswahlBelegeView"/>.
        /// </summary>
        public AuswahlBelegeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Published Event to activate an action context.
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        /// <summary>
        /// Published Event to deactivate an action context.
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;


        /// <summary>
        /// Kontextmenüs für die Bearbeitung der Belege-Grid erzeugen
        /// </summary>
        private void InitGridBelegeContextMenu()
        {
            IContextMenuBuilder menuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();

            // Menu für Grid anhängen
            menuBuilder.AttachToGrid(gridAuswahlBelege, controller.WorkItem);

            // Kontextmenü sofort aktivieren
            menuBuilder.AddDefaultGridMenuEntries();
        }


        #region Properties

        /// <summary>
        /// Setzt und Holt den <see cref="AuswahlBelegeController"/>.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public AuswahlBelegeController Controller
        {
            set { controller = value; }
            get { return controller; }
        }

        #endregion

        #region Events

        #region Base Class Event Overrides

        /// <summary>
        /// Raises the <see cref="Control.Load"/> event.
        /// </summary>
        /// <param name="e">The <see cref="Control.Load"/> event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Binding to the controller exposes its Titel and list properties to the designer
            // bindings.
            bindingSourceAuswahlBelege.DataSource = controller;

            gridAuswahlBelege.OwnerWorkItem = controller.WorkItem;
            // This key identifies the stored grid settings; changing it discards users' saved
            // layouts.
            gridAuswahlBelege.Key = "GridAuswahlBelege_Belege";
            gridAuswahlBelege.DefaultSettingsContextKey = "Torderel";
            // Keeps the captions taken from the DataTable column names instead of letting the grid
            // reset them.
            gridAuswahlBelege.ResetColumnCaption = false;
            // The data source must be assigned before settings are read and columns are looked up,
            // because GetColumn and LoadSettings work on the bound columns.
            gridAuswahlBelege.DataSource = controller.dsColNames;

            // Grid-Einstellungen einlesen
            settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
            // Settings are loaded before the column tweaks below so that hiding the Id column and
            // setting comparers are not overwritten by saved layouts.
            ReadGridSettings();

            gridAuswahlBelege.GetColumn(0,0).ColHeaderLines = 2;
            // Column 0 is the Id column; it stays hidden but is still read back in btnOK_Click.
            gridAuswahlBelege.GetColumn(0, 0).Visible = false;
            //Vergleichsmethode für Sortierung
            gridAuswahlBelege.GetColumn(0, "Bemessungsgrundlage\n(Nettobetrag)").SortComparer = new SortComparerBetragMitWaehrung();
            gridAuswahlBelege.GetColumn(0, "ausgewiesener\nUmsatzsteuerbetrag").SortComparer = new SortComparerBetragMitWaehrung();
            gridAuswahlBelege.GetColumn(0, "erstattungsfähiger\nVorsteuerbetrag").SortComparer = new SortComparerBetragMitWaehrung();
            gridAuswahlBelege.GetColumn(0, "erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)").SortComparer = new SortComparerBetragMitWaehrung();

            //Kontextmenüs
            InitGridBelegeContextMenu();

            // Selection is made through the check boxes; btnOK_Click reads CheckedData, not the
            // highlighted rows.
            gridAuswahlBelege.ShowCheckBoxColumn = true;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Enter"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> containing the event data.</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Copying the delegate to a local keeps the null check and the call consistent if a
            // subscriber detaches in between.
            EventHandler<ActionContextEventArgs> handler = ActivateActionContext;

            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Leave"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> containing the event data.</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            EventHandler<ActionContextEventArgs> handler = DeactivateActionContext;

            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }
        }

        #endregion

        #endregion

        #region ISmartPartInfoProvider Members

        /// <summary>
        /// Returns the specified <see cref="ISmartPartInfo"/> instance.
        /// </summary>
        /// <param name="smartPartInfoType">The <see cref="ISmartPartInfo"/> type.</param>
        /// <returns>
        /// The specified <see cref="ISmartPartInfo"/> instance.
        /// </returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// Event to update the smart part information.
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        /// <summary>
        /// Fires the refresh smart part info.
        /// </summary>
        private void FireRefreshSmartPartInfo()
        {
           
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        #endregion

        #region Event-Handler

        /// <summary>
        /// Drücken des OK-Buttons
        /// </summary>
        /// <param name="sender">OK-Button</param>
        /// <param name="e">Ereignisargumente</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> selectedIds = new List<int>();
            // Only ticked rows count; rows merely highlighted through MultiSelect are ignored.
            foreach (GridRow row in gridAuswahlBelege.CheckedData.Rows)
	        {
                object tmp = row.GetCellValue(gridAuswahlBelege.GetColumn(0, "Id"));
                // The Id column is untyped, so its value is a string and converted back to int
                // here.
                int id = System.Convert.ToInt32(tmp);
                selectedIds.Add(id);
            }
            // With nothing ticked no state is published, and the button's OK dialog result still
            // closes the dialog.
            if (selectedIds.Count > 0) controller.AddVVBelegeToApplication(selectedIds);
        }

        /// <summary>
        /// Verlassen des Containers, Grid-Einstellungen speichern.
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">Ereignisargumente</param>
        private void AuswahlBelegeView_Leave(object sender, EventArgs e)
        {
            // Saved on every Leave, so column changes persist even when the dialog is cancelled.
            WriteGridSettings();
        }

        /// <summary>
        /// Setzt den Fokus auf den OK-Button, wenn die Gridview der Belege keine Einträge hat.
        /// </summary>
        /// <param name="sender">Grid Belege</param>
        /// <param name="e">Ereignisargumente</param>
        private void gridAuswahlBelege_Enter(object sender, EventArgs e)
        {
            // With no rows there is nothing to tick, so focus moves on to the OK button.
            if (gridAuswahlBelege.VisibleRowCount == 0) btnOK.Focus();
        }
        #endregion

        #region private Hilfsfunktionen

        /// <summary>
        /// GridSettings auslesen
        /// </summary>
        private void ReadGridSettings()
        {
            GridSettings settings = settingsManager.ReadSettings<GridSettings>(gridAuswahlBelege.Key);
	        gridAuswahlBelege.LoadSettings(gridAuswahlBelege, settings);
        }

        /// <summary>
        /// GridSettings schreiben
        /// </summary>
        private void WriteGridSettings()
        {
            PresentationHelperFunctions.SaveGridSettings(gridAuswahlBelege, settingsManager);
        }

        /// <summary>
        /// Handles the DoubleClickSelectedRow event of the gridAuswahlBelege control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Torderel.Framework.Windows.Controls.DoubleClickEventArgs"/> instance containing the event data.</param>
        private void gridAuswahlBelege_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            // Simulates a space key press, which toggles the check box of the focused row, so a
            // double-click ticks or unticks it.
            System.Windows.Forms.SendKeys.Send(" ");
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridAuswahlBelege = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.bindingSourceAuswahlBelege = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlBelege)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = this.btnOK;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechen;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(650, 350);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 476);
            this.windowSmartPartInfo1.Title = "Erfasste Belege zum Antrag hinzufügen";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(620, 438);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(710, 438);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 6;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridAuswahlBelege, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOK, 2, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 4, 7);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 9;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 476);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // extendedLabel2
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel2, 4);
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(10, 58);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(780, 20);
            this.extendedLabel2.TabIndex = 4;
            this.extendedLabel2.Text = "Hinweis: Es werden nur die Belege angezeigt, deren Erstattungsstaat dem des Antra" +
                "gs entspricht.";
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 22);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(610, 26);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Wählen Sie hier die entsprechenden Belege aus";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // gridAuswahlBelege
            // 
            this.gridAuswahlBelege.ActiveCell = null;
            this.gridAuswahlBelege.ActiveRow = null;
            this.gridAuswahlBelege.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.ComparisonAlesNil;
            this.gridAuswahlBelege.BodyContextMenuKey = null;
            this.gridAuswahlBelege.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.EveryCellCalculation;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridAuswahlBelege, 4);
            this.gridAuswahlBelege.CommandBarHost = null;
            this.gridAuswahlBelege.DefaultSettingsContextKey = null;
            this.gridAuswahlBelege.DeferredCalculationsEnabled = false;
            this.gridAuswahlBelege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAuswahlBelege.GotoSearchStrategy = null;
            this.gridAuswahlBelege.GridSettingsChanged = false;
            this.gridAuswahlBelege.GroupByRowContextMenuKey = null;
            this.gridAuswahlBelege.HeaderContextMenuKey = null;
            this.gridAuswahlBelege.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridAuswahlBelege.Key = null;
            this.gridAuswahlBelege.Location = new System.Drawing.Point(10, 88);
            this.gridAuswahlBelege.Margin = new System.Windows.Forms.Padding(0);
            this.gridAuswahlBelege.MultiSelect = true;
            this.gridAuswahlBelege.Name = "gridAuswahlBelege";
            this.gridAuswahlBelege.NoDataPrompt = "Keine verknüpfbaren Belege vorhanden";
            this.gridAuswahlBelege.OwnerWorkItem = null;
            this.gridAuswahlBelege.PrintTorderelIcon = false;
            this.gridAuswahlBelege.PrintFooter = false;
            this.gridAuswahlBelege.PrintHeader = false;
            this.gridAuswahlBelege.PrintOrientationLandscape = false;
            this.gridAuswahlBelege.ResetColumnCaption = true;
            this.gridAuswahlBelege.SelectedValue = null;
            this.gridAuswahlBelege.ShowCheckBoxColumn = true;
            this.gridAuswahlBelege.SimpleSearchProvider = null;
            this.gridAuswahlBelege.Size = new System.Drawing.Size(780, 340);
            this.gridAuswahlBelege.TabIndex = 1;
            this.gridAuswahlBelege.TabStop = true;
            this.gridAuswahlBelege.UniversalLayoutGridSettings = null;
            this.gridAuswahlBelege.UniversalLayoutGridSettingsContext = null;
            this.gridAuswahlBelege.UseCalcManager = false;
            this.gridAuswahlBelege.UseDefaultColors = true;
            this.gridAuswahlBelege.ValueMember = null;
            this.gridAuswahlBelege.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridAuswahlBelege_DoubleClickSelectedRow);
            this.gridAuswahlBelege.Enter += new System.EventHandler(this.gridAuswahlBelege_Enter);
            // 
            // bindingSourceAuswahlBelege
            // 
            this.bindingSourceAuswahlBelege.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.AuswahlBelegeController);
            // 
            // AuswahlBelegeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.AuswahlBelegeView";
            this.Size = new System.Drawing.Size(800, 476);
            this.Leave += new System.EventHandler(this.AuswahlBelegeView_Leave);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlBelege)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
