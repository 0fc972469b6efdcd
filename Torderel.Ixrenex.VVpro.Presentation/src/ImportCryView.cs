using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using static Torderel.Ixrenex.VVpro.Interface.PresentationHelperFunctions;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.ImportCryView")]
    [ActionContext("View")]
    public class ImportCryView : UserControl, ISmartPartInfoProvider
    {
        private ImportCryController controller;
        private ISettingsManager settingsManager;
        private System.Windows.Forms.BindingSource bindingSourceImportCry;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtVerguetungszeitraum;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtMandantenname;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtErstattungsstaat;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtMandantennummer;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox1;
        private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox2;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridImportCry;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnImportieren;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtImportDatei;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnFileOpen;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbLieferanten;
        private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
        private System.ComponentModel.IContainer components = null;

        public ImportCryView()
        {
            this.InitializeComponent();
        }

        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        [ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungen()
        {
            try
            {
                this.gridImportCry.ShowGridSettingsDialog();
            }
            catch (Exception exceptionsObj)
            {
                EuvvExceptionHandler.TraceAndShowException(exceptionsObj, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                // The exception is rethrown after it is traced and shown, so the caller still sees
                // the failure.
                throw;
            }
        }

        private void InitGridBelegeContextMenu()
        {
            // The context menu is registered on the grid's own command bar host; its item key must
            // match the ActionTarget and ActionStatus names on this class so the menu entry is
            // routed to OnOpenGridEinstellungen.
            this.gridImportCry.OwnerWorkItem = this.controller.WorkItem;
            ICommandBarHost commandBarHost = this.gridImportCry.CommandBarHost;
            string commandBarControlTemplateKey = "vvBelegeContextMenu";
            ICommandBarControlTemplate commandBarControlTemplate1 = commandBarHost.AddNewControlTemplate(commandBarControlTemplateKey, commandBarControlTemplateKey, CommandBarControlTemplateStyle.ToolStripDropDownMenu);
            ICommandBarControlTemplate commandBarControlTemplate2 = commandBarHost.AddNewControlTemplate("Torderel.EUVV.GridEinstellungen.Open", "Torderel.EUVV.GridEinstellungen.Open", CommandBarControlTemplateStyle.ToolStripMenuItem);

            commandBarControlTemplate2.Text = "Einstellungen Liste...";
            commandBarControlTemplate1.AddControlTemplate(commandBarControlTemplate2);
            this.gridImportCry.BodyContextMenuKey = commandBarControlTemplateKey;
        }

        /// <summary>
        /// If no controller is registered, the dependency injection creates a new one, which means
        /// Controller is never null once OnLoad runs.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public ImportCryController Controller
        {
            get
            {
                return this.controller;
            }
            set
            {
                this.controller = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {

            // Benutzer einen Dialog zum auswählen der Datei anbieten
            openFileDialog1.ShowDialog();
            // If the user cancels the dialog, FileName stays empty, so the work item is terminated
            // and the rest of the setup is skipped; the grid is never bound in that case.
            string filename = openFileDialog1.FileName;
            if (!string.IsNullOrEmpty(filename))
                controller.SetFilenameCry(filename);
            else
            {
                // Returning right after Terminate matters: the code below uses
                // controller.dsColNames and the settings manager, which belong to the work item
                // that is being shut down.
                controller.WorkItem.Terminate();
                return;
            }

            // Files all read and done so, give it to the datasource
            this.bindingSourceImportCry.DataSource = controller;

            // Key and DefaultSettingsContextKey have to be set before ReadGridSettings, because
            // the stored settings are looked up by gridImportCry.Key.
            this.gridImportCry.OwnerWorkItem = this.controller.WorkItem;
            this.gridImportCry.Key = "GridImportCry_Belege";
            this.gridImportCry.DefaultSettingsContextKey = "Torderel";
            this.gridImportCry.ResetColumnCaption = false;
            // Im SmartPart die gleiche Instanz wie im MainController verwenden:
            this.settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();
            // Für die Liste filtern, Grid die Belegliste übergeben
            this.gridImportCry.DataSource = controller.dsColNames;
            ReadGridSettings();
            // Grid settings are read only after the data source is set and before columns are
            // fetched by index or caption, so the saved layout applies to the real columns and the
            // header and sort tweaks below override it.
            gridImportCry.GetColumn(0, 0).ColHeaderLines = 2;
            // Nicht anzeigen
            gridImportCry.GetColumn(0, 0).Visible = false;

            // Currency als Sortierkriterium
            gridImportCry.GetColumn(0, "Bemessungsgrundlage\n(Nettobetrag)").SortComparer = new SortComparerBetragMitWaehrung();
            // Amount columns are looked up by their exact caption, including the embedded line
            // break; if a caption in the data source changes, this lookup no longer matches it.
            gridImportCry.GetColumn(0, "ausgewiesener\nUmsatzsteuerbetrag").SortComparer = new SortComparerBetragMitWaehrung();
            gridImportCry.GetColumn(0, "erstattungsfähiger\nVorsteuerbetrag").SortComparer = new SortComparerBetragMitWaehrung();

            // Kontextmenü für die Belege-Liste
            this.InitGridBelegeContextMenu();
            // Checkboxen
            gridImportCry.ShowCheckBoxColumn = true;
            // Supplier import is on by default each time the dialog loads, and its value is read
            // only when the import button is clicked.
            cbLieferanten.Checked = true;
        }

        // Um die WorkItem-Menüs umzuschalten
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The action context is switched whenever focus enters or leaves, so actions marked
            // with ActionTarget on this view are active only while it has focus.
            if (ActivateActionContext != null)
            {
                ActivateActionContext(this, new ActionContextEventArgs(this));
            }
        }

        // Um die WorkItem-Menüs umzuschalten
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (DeactivateActionContext != null)
            {
                DeactivateActionContext(this, new ActionContextEventArgs(this));
            }
        }


        // SmartPart/SmartPartVisual window settings and events
        private SmartPartInfoProvider infoProvider;
        #region ISmartPartInfoProvider Members

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Window settings such as modal display, size and title come from
            // windowSmartPartInfo1, which is registered with infoProvider in InitializeComponent.
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        #endregion

        // Hier das File einlesen, die gewählten Belege weitergeben
        private void button2_Click(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            bool lieferanten = cbLieferanten.Checked;

            // Only checked rows are imported; the hidden column "Id" supplies the key that is
            // handed to the controller.
            foreach (GridRow irow in gridImportCry.CheckedData.Rows)
            {
                object o = irow.GetCellValue(gridImportCry.GetColumn(0, "Id"));
                // Convert.ToInt32 throws if a cell holds a value that cannot be converted, and it
                // turns a null cell into 0.
                int id = Convert.ToInt32(o);
                ids.Add(id);
            }

            // If nothing is checked, the controller is not called at all.
            if (ids.Count > 0)
            {
                controller.SelectedCryBelege(ids, lieferanten);
            }

        }

        public void FireSetFilenameCryEvent(string filename)
        {
            Controller.SetFilenameCry(filename);
        }

        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
            string filename = openFileDialog1.FileName;
            // If the user cancels this dialog, the file that was loaded before is kept and the
            // button state is left unchanged.
            if (!string.IsNullOrEmpty(filename))
            {
                // Pro Datei nur einmalig klicken lassen
                btnImportieren.Enabled = false;

                FireSetFilenameCryEvent(filename);

            }
        }

        #region Grid: Speicher/Lese Grid-Einstellungen

        private void ImportCryView_Leave(object sender, EventArgs e)
        {
            // Settings are saved when focus leaves the view, so a layout change made through the
            // settings dialog is kept for the next time it opens.
            SaveGridSettings(this.gridImportCry, this.settingsManager);
        }

        private void gridImportCry_Enter(object sender, EventArgs e)
        {
            // Falls keine Datensätze vorhanden sind, dann auf die Checkbox wechseln.
            if (this.gridImportCry.VisibleRowCount == 0)
                this.cbLieferanten.Focus();
        }

        private void ReadGridSettings()
        {
            GridSettings gridSettings = this.settingsManager.ReadSettings<GridSettings>(this.gridImportCry.Key);
            this.gridImportCry.LoadSettings(this.gridImportCry, gridSettings);
        }

        private void WriteGridSettings()
        {
            SaveGridSettings(this.gridImportCry, this.settingsManager);
        }


        // enable button after selected
        private void gridImportCry_CheckBoxColumnCellsUpdated(object sender, EventArgs e)
        {
            if (this.gridImportCry.CheckedData.Rows.Count > 0)
                this.btnImportieren.Enabled = true;
            else
                this.btnImportieren.Enabled = false;
        }

        // press blank to check and uncheck
        private void gridImportCry_DoubleClickSelectedRow(object sender, Torderel.Framework.Windows.Controls.DoubleClickEventArgs e)
        {
            // A double click only selects the row, so a space key is sent to toggle that row's
            // checkbox; this relies on the grid holding focus when the key arrives.
            SendKeys.Send(" ");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCryView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.txtMandantenname = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceImportCry = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.txtImportDatei = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedGroupBox2 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.txtVerguetungszeitraum = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtErstattungsstaat = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtMandantennummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedGroupBox1 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.gridImportCry = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnImportieren = new System.Windows.Forms.Button();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.cbLieferanten = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceImportCry)).BeginInit();
            this.extendedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(680, 450);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 700);
            this.windowSmartPartInfo1.Title = "Import aus Cry-Datei";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // txtMandantenname
            // 
            this.txtMandantenname.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.TopLeft;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtMandantenname, 3);
            this.txtMandantenname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceImportCry, "Mandantenname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMandantenname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMandantenname.Location = new System.Drawing.Point(590, 68);
            this.txtMandantenname.Margin = new System.Windows.Forms.Padding(0);
            this.txtMandantenname.Name = "txtMandantenname";
            this.txtMandantenname.ReadOnly = true;
            this.txtMandantenname.Size = new System.Drawing.Size(200, 22);
            this.txtMandantenname.TabIndex = 7;
            // 
            // bindingSourceImportCry
            // 
            this.bindingSourceImportCry.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.ImportCryController);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 11;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.txtImportDatei, 3, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox2, 1, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtVerguetungszeitraum, 7, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtMandantenname, 7, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtErstattungsstaat, 3, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtMandantennummer, 3, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 5, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 5, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridImportCry, 1, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 9, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnImportieren, 7, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnFileOpen, 9, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbLieferanten, 1, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 15);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 17;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 700);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // txtImportDatei
            // 
            this.txtImportDatei.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.TopLeft;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtImportDatei, 5);
            this.txtImportDatei.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceImportCry, "Dateiname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtImportDatei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtImportDatei.Location = new System.Drawing.Point(170, 37);
            this.txtImportDatei.Margin = new System.Windows.Forms.Padding(0);
            this.txtImportDatei.Name = "txtImportDatei";
            this.txtImportDatei.ReadOnly = true;
            this.txtImportDatei.Size = new System.Drawing.Size(530, 22);
            this.txtImportDatei.TabIndex = 2;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.Location = new System.Drawing.Point(10, 37);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(144, 20);
            this.extendedLabel5.TabIndex = 1;
            this.extendedLabel5.Text = "Ausgewählte Datei:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedGroupBox2
            // 
            this.extendedGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox2, 9);
            this.extendedGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGroupBox2.Location = new System.Drawing.Point(10, 156);
            this.extendedGroupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox2.Name = "extendedGroupBox2";
            this.extendedGroupBox2.Size = new System.Drawing.Size(780, 20);
            this.extendedGroupBox2.TabIndex = 12;
            this.extendedGroupBox2.TabStop = false;
            this.extendedGroupBox2.Text = "Rechnungen und Einfuhrdokumente";
            // 
            // txtVerguetungszeitraum
            // 
            this.txtVerguetungszeitraum.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.TopLeft;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtVerguetungszeitraum, 3);
            this.txtVerguetungszeitraum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceImportCry, "Verguetungszeitraum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtVerguetungszeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVerguetungszeitraum.Location = new System.Drawing.Point(590, 99);
            this.txtVerguetungszeitraum.Margin = new System.Windows.Forms.Padding(0);
            this.txtVerguetungszeitraum.Name = "txtVerguetungszeitraum";
            this.txtVerguetungszeitraum.ReadOnly = true;
            this.txtVerguetungszeitraum.Size = new System.Drawing.Size(200, 22);
            this.txtVerguetungszeitraum.TabIndex = 11;
            // 
            // txtErstattungsstaat
            // 
            this.txtErstattungsstaat.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.TopLeft;
            this.txtErstattungsstaat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceImportCry, "Erstattungsstaat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtErstattungsstaat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtErstattungsstaat.Location = new System.Drawing.Point(170, 99);
            this.txtErstattungsstaat.Margin = new System.Windows.Forms.Padding(0);
            this.txtErstattungsstaat.Name = "txtErstattungsstaat";
            this.txtErstattungsstaat.ReadOnly = true;
            this.txtErstattungsstaat.Size = new System.Drawing.Size(150, 22);
            this.txtErstattungsstaat.TabIndex = 9;
            // 
            // txtMandantennummer
            // 
            this.txtMandantennummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.TopLeft;
            this.txtMandantennummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceImportCry, "Mandantennummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMandantennummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMandantennummer.Location = new System.Drawing.Point(170, 68);
            this.txtMandantennummer.Margin = new System.Windows.Forms.Padding(0);
            this.txtMandantennummer.Name = "txtMandantennummer";
            this.txtMandantennummer.ReadOnly = true;
            this.txtMandantennummer.Size = new System.Drawing.Size(150, 22);
            this.txtMandantennummer.TabIndex = 5;
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.Location = new System.Drawing.Point(430, 99);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(144, 20);
            this.extendedLabel4.TabIndex = 10;
            this.extendedLabel4.Text = "Vergütungszeitraum:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Location = new System.Drawing.Point(430, 68);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(144, 20);
            this.extendedLabel3.TabIndex = 6;
            this.extendedLabel3.Text = "Mandantenname:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Location = new System.Drawing.Point(13, 102);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(144, 20);
            this.extendedLabel2.TabIndex = 8;
            this.extendedLabel2.Text = "Erstattungsstaat:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Location = new System.Drawing.Point(10, 68);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(144, 20);
            this.extendedLabel1.TabIndex = 4;
            this.extendedLabel1.Text = "Mandantennummer:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedGroupBox1
            // 
            this.extendedGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox1, 9);
            this.extendedGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGroupBox1.Location = new System.Drawing.Point(10, 10);
            this.extendedGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox1.Name = "extendedGroupBox1";
            this.extendedGroupBox1.Size = new System.Drawing.Size(780, 20);
            this.extendedGroupBox1.TabIndex = 0;
            this.extendedGroupBox1.Text = "Allgemeine Angaben";
            // 
            // gridImportCry
            // 
            this.gridImportCry.ActiveCell = null;
            this.gridImportCry.ActiveRow = null;
            this.gridImportCry.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Default;
            this.gridImportCry.BodyContextMenuKey = null;
            this.gridImportCry.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Viewport;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridImportCry, 9);
            this.gridImportCry.CommandBarHost = null;
            this.gridImportCry.DefaultSettingsContextKey = null;
            this.gridImportCry.DeferredCalculationsEnabled = false;
            this.gridImportCry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImportCry.GotoSearchStrategy = null;
            this.gridImportCry.GridSettingsChanged = false;
            this.gridImportCry.GroupByRowContextMenuKey = null;
            this.gridImportCry.HeaderContextMenuKey = null;
            this.gridImportCry.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridImportCry.Key = null;
            this.gridImportCry.Location = new System.Drawing.Point(10, 183);
            this.gridImportCry.Margin = new System.Windows.Forms.Padding(0);
            this.gridImportCry.MultiSelect = true;
            this.gridImportCry.Name = "gridImportCry";
            this.gridImportCry.NoDataPrompt = "";
            this.gridImportCry.OwnerWorkItem = null;
            this.gridImportCry.PrintTorderelIcon = false;
            this.gridImportCry.PrintFooter = false;
            this.gridImportCry.PrintHeader = false;
            this.gridImportCry.PrintOrientationLandscape = false;
            this.gridImportCry.ResetColumnCaption = true;
            this.gridImportCry.SelectedValue = null;
            this.gridImportCry.ShowCheckBoxColumn = true;
            this.gridImportCry.ShowNoDataPrompt = false;
            this.gridImportCry.SimpleSearchProvider = null;
            this.gridImportCry.Size = new System.Drawing.Size(780, 426);
            this.gridImportCry.TabIndex = 13;
            this.gridImportCry.TabStop = true;
            this.gridImportCry.UniversalLayoutGridSettings = null;
            this.gridImportCry.UniversalLayoutGridSettingsContext = null;
            this.gridImportCry.UseCalcManager = false;
            this.gridImportCry.UseDefaultColors = true;
            this.gridImportCry.ValueMember = null;
            this.gridImportCry.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridImportCry_DoubleClickSelectedRow);
            this.gridImportCry.CheckBoxColumnCellsUpdated += new System.EventHandler<System.EventArgs>(this.gridImportCry_CheckBoxColumnCellsUpdated);
            this.gridImportCry.Enter += new System.EventHandler(this.gridImportCry_Enter);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(710, 662);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 16;
            this.btnAbbrechen.Text = "&Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnImportieren
            // 
            this.btnImportieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportieren.Enabled = false;
            this.btnImportieren.Location = new System.Drawing.Point(620, 662);
            this.btnImportieren.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportieren.Name = "btnImportieren";
            this.btnImportieren.Size = new System.Drawing.Size(80, 23);
            this.btnImportieren.TabIndex = 15;
            this.btnImportieren.Text = "&Importieren";
            this.btnImportieren.UseVisualStyleBackColor = true;
            this.btnImportieren.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(710, 37);
            this.btnFileOpen.Margin = new System.Windows.Forms.Padding(0);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(40, 23);
            this.btnFileOpen.TabIndex = 3;
            this.btnFileOpen.Text = "...";
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // cbLieferanten
            // 
            this.cbLieferanten.AutoSize = true;
            this.cbLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLieferanten.Location = new System.Drawing.Point(13, 622);
            this.cbLieferanten.Name = "cbLieferanten";
            this.cbLieferanten.Size = new System.Drawing.Size(144, 17);
            this.cbLieferanten.TabIndex = 14;
            this.cbLieferanten.Text = "Lieferanten importieren";
            this.cbLieferanten.UseVisualStyleBackColor = true;
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 662);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 31;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Cry-Dateien|*.cry";
            // 
            // ImportCryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.ImportCryView";
            this.Size = new System.Drawing.Size(800, 700);
            this.Leave += new System.EventHandler(this.ImportCryView_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceImportCry)).EndInit();
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
