namespace Torderel.Ixrenex.VVpro.Presentation {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Framework;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.Windows.Controls;
    using Torderel.Framework.Windows.Forms;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Framework.SettingsModel;

    /// <summary>
    /// Modal import dialog that lists suppliers for a chosen fiscal year and imports the ticked
    /// ones by account number.
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.ImportLieferantIRWView")]
    [ActionContext("View")]
    public class ImportLieferantIRWView : System.Windows.Forms.UserControl, ISmartPartInfoProvider {
        private ImportLieferantIRWController controller;
        private Torderel.Framework.SettingsModel.ISettingsManager settingsManager;
        private System.Windows.Forms.BindingSource bindingSourceImportLieferantIRW;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel7;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboWJ;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridLieferanten;
        private System.Windows.Forms.Button btnImportieren;
        private System.Windows.Forms.Button btnAbbrechen;
        private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        private System.ComponentModel.IContainer components = null;

        public ImportLieferantIRWView()  {   InitializeComponent();  }

        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        [ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungenState(CommandStatusQueryResult status) {  status.Executable = true;  }

        [ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungen() {
            try {  gridLieferanten.ShowGridSettingsDialog();  }
            catch (Exception e) {
                EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                // After tracing and showing the error, it is rethrown so the action framework
                // still sees the failure.
                throw;
            }
        }

        private void InitGridLieferantenContextMenu() {
            IContextMenuBuilder builder = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            builder.AttachToGrid(gridLieferanten, controller.WorkItem);
            builder.AddDefaultGridMenuEntries();
        }

        /// <summary>
        /// Injection fails if no controller is registered, so OnLoad and the handlers can use
        /// controller without a null check.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ThrowsException)]
        public ImportLieferantIRWController Controller {
            get { return controller; }
            set { controller = value; }
        }


        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Key and OwnerWorkItem must be set before ReadGridSettings, because settings are read
            // under gridLieferanten.Key. Likewise settingsManager must be fetched before the first
            // read.
            gridLieferanten.OwnerWorkItem = controller.WorkItem;
            gridLieferanten.Key = "GridImportLieferanten_Lieferanten";
            gridLieferanten.DefaultSettingsContextKey = "Torderel";
            // Overrides the designer value of true for this grid.
            gridLieferanten.ResetColumnCaption = false;


            gridLieferanten.DataSource = controller.dsLieferantenAnzeige;

            settingsManager = controller.WorkItem.Services.Get<Torderel.Framework.SettingsModel.ISettingsManager>();
            ReadGridSettings();

            bindingSourceImportLieferantIRW.DataSource = controller;


            gridcomboWJ.ColumnHeadersVisible = true;
            gridcomboWJ.DataSource = controller.dsWirtschaftsjahre;
            gridcomboWJ.SetDisplayMembers(new string[] { "Wirtschaftsjahr" }," ");

            // The Wj column stays in the drop-down data but is hidden; only the Wirtschaftsjahr
            // column is displayed.
            this.gridcomboWJ.DropDownControl.GetColumn(0, "Wj").Visible=false;

            ExtendedGrid dd = this.gridcomboWJ.DropDownControl;
            dd.PerformAutoSizeType = PerformAutoSizeType.Both;
            dd.PerformAutoSize(0);

            InitGridLieferantenContextMenu();


            gridLieferanten.ShowCheckBoxColumn = true;

        }    // Load
        
        protected override void OnEnter(EventArgs e)  {
            base.OnEnter(e);
            // The handler is copied to a local so a concurrent unsubscribe cannot null it between
            // the check and the call.
            EventHandler<ActionContextEventArgs> tmp = this.ActivateActionContext;
            if (tmp != null) {     tmp(this, new ActionContextEventArgs(this));     }
        }

        protected override void OnLeave(EventArgs e)  {
            base.OnLeave(e);
            EventHandler<ActionContextEventArgs> tmp = this.DeactivateActionContext;
            if (tmp != null)   {     tmp(this, new ActionContextEventArgs(this));   }
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)  {    return infoProvider.GetSmartPartInfo(smartPartInfoType);   }

        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo() {  if (RefreshSmartPartInfo != null)  RefreshSmartPartInfo(this, EventArgs.Empty); }

        private void gridcomboWJ_SelectedValueChanged(object sender, EventArgs e) {
            // SelectedValue and SelectedRow must be non-null here. Cell index 2 of the selected
            // row supplies the second argument to GetLieferanten.
            string strYear = this.gridcomboWJ.SelectedValue.ToString();
            string strWj  = this.gridcomboWJ.SelectedRow.GridCells[2].Text;

            controller.GetLieferanten(strYear,strWj );

            // The freshly loaded supplier list has no ticked rows yet, so import stays off until
            // CheckBoxColumnCellsUpdated turns it on again.
            btnImportieren.Enabled = false;
            // Save the current layout before swapping the data source and read it back afterwards,
            // so column settings the user changed survive a change of fiscal year.
            WriteGridSettings();
            gridLieferanten.DataSource = controller.dsLieferantenAnzeige;
            ReadGridSettings();
        }


        private void btnImportieren_Click(object sender, EventArgs e) {
            List<string> kontoNrList = new List<string>();

            // Only ticked rows are imported, regardless of the current selection. Each account
            // number is passed on as text.
            foreach (GridRow row in gridLieferanten.CheckedData.Rows) {
                object KontoNr  = row.GetCellValue(gridLieferanten.GetColumn(0, "KontoNr"));
                string KontoNr2 = KontoNr.ToString();
                kontoNrList.Add(KontoNr2);
            }

            // With nothing ticked the controller is not called at all.
            if (kontoNrList.Count > 0) {     controller.ImportLieferanten(kontoNrList);    }
        }

        /// <summary>
        /// Leaving the view also persists the grid layout, in addition to saving it on every
        /// fiscal-year change.
        /// </summary>
        private void ImportLieferantIRWView_Leave(object sender, EventArgs e) { WriteGridSettings(); }


        private void ReadGridSettings() {
            GridSettings gridSettings = settingsManager.ReadSettings<GridSettings>(gridLieferanten.Key);

            gridLieferanten.LoadSettings(gridLieferanten, gridSettings);
        }

        private void WriteGridSettings() {
            PresentationHelperFunctions.SaveGridSettings(gridLieferanten, settingsManager);
        }

        private void gridLieferanten_CheckBoxColumnCellsUpdated(object sender, EventArgs e)
        {
            // The import button is enabled exactly while at least one row is ticked.
            if (gridLieferanten.CheckedData.Rows.Count > 0)        btnImportieren.Enabled = true;
            else        btnImportieren.Enabled = false;
        }

        private void gridLieferanten_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            // Sends a space keystroke to the focused control, so a double-click acts like pressing
            // space on the selected row.
            System.Windows.Forms.SendKeys.Send(" ");
        }

        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)  {  status.Executable = true;  }

        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status) {  status.Executable = true;   }

        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()   {
            try {
                IExtendedGridCommonFunctions csg = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                csg.CopyAllEntriesToClipboard(gridLieferanten);
            } catch (Exception e) {
                EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection() {
            try {
                IExtendedGridCommonFunctions csg = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                csg.CopySelectedEntriesToClipboard(gridLieferanten);
            } catch (Exception e) {
                EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLieferantIRWView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel7 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridcomboWJ = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.gridLieferanten = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.btnImportieren = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.bindingSourceImportLieferantIRW = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceImportLieferantIRW)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(370, 230);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 600);
            this.windowSmartPartInfo1.Title = "Import Rechnungswesen";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 9;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel7, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboWJ, 3, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridLieferanten, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnImportieren, 5, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 7, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 5);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 7;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // extendedLabel7
            // 
            this.extendedLabel7.ForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.extendedLabel7.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel7.Name = "extendedLabel7";
            this.extendedLabel7.Size = new System.Drawing.Size(94, 20);
            this.extendedLabel7.TabIndex = 26;
            this.extendedLabel7.Text = "Wirtschaftsjahr:";
            this.extendedLabel7.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridcomboWJ
            // 
            this.gridcomboWJ.DisplayMember = null;
            this.gridcomboWJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gridcomboWJ.Location = new System.Drawing.Point(114, 10);
            this.gridcomboWJ.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboWJ.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboWJ.Name = "gridcomboWJ";
            this.gridcomboWJ.OwnerWorkItem = null;
            this.gridcomboWJ.SelectedItem = null;
            this.gridcomboWJ.SelectedRow = null;
            this.gridcomboWJ.SelectedValue = null;
            this.gridcomboWJ.Size = new System.Drawing.Size(114, 21);
            this.gridcomboWJ.TabIndex = 27;
            this.gridcomboWJ.ValueMember = null;
            this.gridcomboWJ.SelectedValueChanged += new System.EventHandler(this.gridcomboWJ_SelectedValueChanged);
            // 
            // gridLieferanten
            // 
            this.gridLieferanten.ActiveCell = null;
            this.gridLieferanten.ActiveRow = null;
            this.gridLieferanten.AlphaNumericComparisonMode = default(Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode);
            this.gridLieferanten.BodyContextMenuKey = null;
            this.gridLieferanten.CalcFrequency = default(Torderel.Framework.Windows.Controls.CalcFrequency);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridLieferanten, 7);
            this.gridLieferanten.CommandBarHost = null;
            this.gridLieferanten.DefaultSettings = null;
            this.gridLieferanten.DefaultSettingsContextKey = null;
            this.gridLieferanten.DeferredCalculationsEnabled = false;
            this.gridLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLieferanten.GotoSearchStrategy = null;
            this.gridLieferanten.GridSettingsChanged = false;
            this.gridLieferanten.GroupByRowContextMenuKey = null;
            this.gridLieferanten.HeaderContextMenuKey = null;
            this.gridLieferanten.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridLieferanten.Key = null;
            this.gridLieferanten.Location = new System.Drawing.Point(10, 43);
            this.gridLieferanten.Margin = new System.Windows.Forms.Padding(0);
            this.gridLieferanten.MultiSelect = true;
            this.gridLieferanten.Name = "gridLieferanten";
            this.gridLieferanten.NoDataPrompt = "";
            this.gridLieferanten.OwnerWorkItem = null;
            this.gridLieferanten.PrintTorderelIcon = false;
            this.gridLieferanten.PrintFooter = false;
            this.gridLieferanten.PrintHeader = false;
            this.gridLieferanten.PrintOrientationLandscape = false;
            this.gridLieferanten.ResetColumnCaption = true;
            this.gridLieferanten.SelectedValue = null;
            this.gridLieferanten.ShowCheckBoxColumn = true;
            this.gridLieferanten.ShowNoDataPrompt = false;
            this.gridLieferanten.SimpleSearchProvider = null;
            this.gridLieferanten.Size = new System.Drawing.Size(780, 497);
            this.gridLieferanten.TabIndex = 28;
            this.gridLieferanten.UniversalLayoutGridSettings = null;
            this.gridLieferanten.UniversalLayoutGridSettingsContext = null;
            this.gridLieferanten.UseCalcManager = false;
            this.gridLieferanten.UseDefaultColors = true;
            this.gridLieferanten.ValueMember = null;
            this.gridLieferanten.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridLieferanten_DoubleClickSelectedRow);
            this.gridLieferanten.CheckBoxColumnCellsUpdated += new System.EventHandler<System.EventArgs>(this.gridLieferanten_CheckBoxColumnCellsUpdated);
            // 
            // btnImportieren
            // 
            this.btnImportieren.Enabled = false;
            this.btnImportieren.Location = new System.Drawing.Point(620, 562);
            this.btnImportieren.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportieren.Name = "btnImportieren";
            this.btnImportieren.Size = new System.Drawing.Size(80, 23);
            this.btnImportieren.TabIndex = 29;
            this.btnImportieren.Text = "&Importieren";
            this.btnImportieren.UseVisualStyleBackColor = true;
            this.btnImportieren.Click += new System.EventHandler(this.btnImportieren_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(710, 562);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 30;
            this.btnAbbrechen.Text = "&Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // helpButton1
            // 
            this.helpButton1.AccessibleName = "Hilfe";
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.BackColor = System.Drawing.Color.Transparent;
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.helpButton1.Location = new System.Drawing.Point(10, 562);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 31;
            this.helpButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.helpButton1.UseVisualStyleBackColor = false;
            // 
            // bindingSourceImportLieferantIRW
            // 
            this.bindingSourceImportLieferantIRW.DataSource = typeof(ImportLieferantIRWController);
            // 
            // ImportLieferantIRWView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "ImportLieferantIRWView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Leave += new System.EventHandler(this.ImportLieferantIRWView_Leave);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceImportLieferantIRW)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
