using Torderel.Framework.Windows.Controls;
namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class UebersetzungslisteView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UebersetzungslisteView));
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridUebersetzungslisten = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gridcomboSpracheVon = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridcomboSpracheNach = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.bindingSourceUebersetzungsliste = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUebersetzungsliste)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(550, 250);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 600);
            this.windowSmartPartInfo1.Title = "Übersetzungsliste";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 13;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridUebersetzungslisten, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 11, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboSpracheVon, 3, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnUebernehmen, 9, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 5, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboSpracheNach, 7, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 5);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 7;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(78, 23);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Sprache von:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridUebersetzungslisten
            // 
            this.gridUebersetzungslisten.ActiveCell = null;
            this.gridUebersetzungslisten.ActiveRow = null;
            this.gridUebersetzungslisten.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Smart;
            this.gridUebersetzungslisten.BodyContextMenuKey = null;
            this.gridUebersetzungslisten.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.AfterCellUpdate;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridUebersetzungslisten, 11);
            this.gridUebersetzungslisten.CommandBarHost = null;
            this.gridUebersetzungslisten.DefaultSettingsContextKey = null;
            this.gridUebersetzungslisten.DeferredCalculationsEnabled = false;
            this.gridUebersetzungslisten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUebersetzungslisten.GotoSearchStrategy = null;
            this.gridUebersetzungslisten.GridSettingsChanged = false;
            this.gridUebersetzungslisten.GroupByRowContextMenuKey = null;
            this.gridUebersetzungslisten.HeaderContextMenuKey = null;
            this.gridUebersetzungslisten.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridUebersetzungslisten.Key = null;
            this.gridUebersetzungslisten.Location = new System.Drawing.Point(10, 62);
            this.gridUebersetzungslisten.Margin = new System.Windows.Forms.Padding(0);
            this.gridUebersetzungslisten.Name = "gridUebersetzungslisten";
            this.gridUebersetzungslisten.NoDataPrompt = "";
            this.gridUebersetzungslisten.OwnerWorkItem = null;
            this.gridUebersetzungslisten.PrintTorderelIcon = false;
            this.gridUebersetzungslisten.PrintFooter = false;
            this.gridUebersetzungslisten.PrintHeader = false;
            this.gridUebersetzungslisten.PrintOrientationLandscape = false;
            this.gridUebersetzungslisten.ResetColumnCaption = true;
            this.gridUebersetzungslisten.SelectedValue = null;
            this.gridUebersetzungslisten.ShowNoDataPrompt = false;
            this.gridUebersetzungslisten.SimpleSearchProvider = null;
            this.gridUebersetzungslisten.Size = new System.Drawing.Size(780, 493);
            this.gridUebersetzungslisten.TabIndex = 4;
            this.gridUebersetzungslisten.TabStop = true;
            this.gridUebersetzungslisten.UniversalLayoutGridSettings = null;
            this.gridUebersetzungslisten.UniversalLayoutGridSettingsContext = null;
            this.gridUebersetzungslisten.UseCalcManager = false;
            this.gridUebersetzungslisten.UseDefaultColors = true;
            this.gridUebersetzungslisten.ValueMember = null;
            this.gridUebersetzungslisten.KeyPress += new System.EventHandler<System.Windows.Forms.KeyPressEventArgs>(this.gridUebersetzungslisten_KeyPress);
            this.gridUebersetzungslisten.Enter += new System.EventHandler(this.gridUebersetzungslisten_Enter);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(710, 562);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 6;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // gridcomboSpracheVon
            // 
            this.gridcomboSpracheVon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridcomboSpracheVon.DisplayMember = null;
            this.gridcomboSpracheVon.Location = new System.Drawing.Point(98, 15);
            this.gridcomboSpracheVon.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboSpracheVon.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboSpracheVon.Name = "gridcomboSpracheVon";
            this.gridcomboSpracheVon.OwnerWorkItem = null;
            this.gridcomboSpracheVon.SelectedItem = null;
            this.gridcomboSpracheVon.SelectedRow = null;
            this.gridcomboSpracheVon.SelectedValue = null;
            this.gridcomboSpracheVon.Size = new System.Drawing.Size(150, 21);
            this.gridcomboSpracheVon.TabIndex = 1;
            this.gridcomboSpracheVon.ValueMember = null;
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUebernehmen.Location = new System.Drawing.Point(620, 562);
            this.btnUebernehmen.Margin = new System.Windows.Forms.Padding(0);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(80, 23);
            this.btnUebernehmen.TabIndex = 5;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Location = new System.Drawing.Point(263, 10);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(85, 23);
            this.extendedLabel2.TabIndex = 2;
            this.extendedLabel2.Text = "Sprache nach:";
            this.extendedLabel2.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Right;
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridcomboSpracheNach
            // 
            this.gridcomboSpracheNach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridcomboSpracheNach.DisplayMember = null;
            this.gridcomboSpracheNach.Location = new System.Drawing.Point(358, 15);
            this.gridcomboSpracheNach.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboSpracheNach.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboSpracheNach.Name = "gridcomboSpracheNach";
            this.gridcomboSpracheNach.OwnerWorkItem = null;
            this.gridcomboSpracheNach.SelectedItem = null;
            this.gridcomboSpracheNach.SelectedRow = null;
            this.gridcomboSpracheNach.SelectedValue = null;
            this.gridcomboSpracheNach.Size = new System.Drawing.Size(150, 21);
            this.gridcomboSpracheNach.TabIndex = 3;
            this.gridcomboSpracheNach.ValueMember = null;
            this.gridcomboSpracheNach.SelectedItemChanged += new System.EventHandler(this.gridcomboSpracheNach_SelectedItemChanged);
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 562);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 31;
            // 
            // bindingSourceUebersetzungsliste
            // 
            this.bindingSourceUebersetzungsliste.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.UebersetzungslisteController);
            // 
            // UebersetzungslisteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.UebersetzungslisteView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Leave += new System.EventHandler(this.UebersetzungslisteView_Leave);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUebersetzungsliste)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourceUebersetzungsliste;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridUebersetzungslisten;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnAbbrechen;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboSpracheVon;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboSpracheNach;
        private HelpButton helpButton1;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
