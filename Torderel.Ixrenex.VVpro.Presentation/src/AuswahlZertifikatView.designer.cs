namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class AuswahlZertifikatView
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlZertifikatView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridAuswahlZertifikate = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.ellZertifikatErstellen = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.bindingSourceAuswahlZertifikat = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlZertifikat)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechen;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MaximumSize = new System.Drawing.Size(1024, 768);
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(550, 250);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Title = "Zertifikatverwaltung";
            // 
            // infoProvider
            // 
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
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
            this.btnAbbrechen.Text = "Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 6;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridAuswahlZertifikate, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOK, 2, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 4, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellZertifikatErstellen, 1, 3);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 9;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 476);
            this.extendedTableLayoutPanel1.TabIndex = 1;
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(610, 23);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Wählen Sie hier das entsprechende Zertifikate-Paket aus";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridAuswahlZertifikate
            // 
            this.gridAuswahlZertifikate.ActiveCell = null;
            this.gridAuswahlZertifikate.ActiveRow = null;
            this.gridAuswahlZertifikate.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Default;
            this.gridAuswahlZertifikate.BodyContextMenuKey = null;
            this.gridAuswahlZertifikate.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.WhenValueOrRowcountChanged;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridAuswahlZertifikate, 4);
            this.gridAuswahlZertifikate.CommandBarHost = null;
            this.gridAuswahlZertifikate.DefaultSettingsContextKey = null;
            this.gridAuswahlZertifikate.DeferredCalculationsEnabled = false;
            this.gridAuswahlZertifikate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAuswahlZertifikate.GotoSearchStrategy = null;
            this.gridAuswahlZertifikate.GridSettingsChanged = false;
            this.gridAuswahlZertifikate.GroupByRowContextMenuKey = null;
            this.gridAuswahlZertifikate.HeaderContextMenuKey = null;
            this.gridAuswahlZertifikate.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridAuswahlZertifikate.Key = null;
            this.gridAuswahlZertifikate.Location = new System.Drawing.Point(10, 76);
            this.gridAuswahlZertifikate.Margin = new System.Windows.Forms.Padding(0);
            this.gridAuswahlZertifikate.Name = "gridAuswahlZertifikate";
            this.gridAuswahlZertifikate.NoDataPrompt = "";
            this.gridAuswahlZertifikate.OwnerWorkItem = null;
            this.gridAuswahlZertifikate.PrintTorderelIcon = false;
            this.gridAuswahlZertifikate.PrintFooter = false;
            this.gridAuswahlZertifikate.PrintHeader = false;
            this.gridAuswahlZertifikate.PrintOrientationLandscape = false;
            this.gridAuswahlZertifikate.ResetColumnCaption = true;
            this.gridAuswahlZertifikate.SelectedValue = null;
            this.gridAuswahlZertifikate.ShowNoDataPrompt = false;
            this.gridAuswahlZertifikate.SimpleSearchProvider = null;
            this.gridAuswahlZertifikate.Size = new System.Drawing.Size(780, 352);
            this.gridAuswahlZertifikate.TabIndex = 1;
            this.gridAuswahlZertifikate.TabStop = true;
            this.gridAuswahlZertifikate.UniversalLayoutGridSettings = null;
            this.gridAuswahlZertifikate.UniversalLayoutGridSettingsContext = null;
            this.gridAuswahlZertifikate.UseCalcManager = false;
            this.gridAuswahlZertifikate.UseDefaultColors = true;
            this.gridAuswahlZertifikate.ValueMember = null;
            this.gridAuswahlZertifikate.SelectionChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectionChangedEventArgs>(this.gridAuswahlZertifikate_SelectionChanged);
            this.gridAuswahlZertifikate.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridAuswahlZertifikate_DoubleClickSelectedRow);
            this.gridAuswahlZertifikate.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridAuswahlZertifikate_KeyDown);
            this.gridAuswahlZertifikate.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridAuswahlZertifikate_KeyCodeEnterSelectedRow);
            this.gridAuswahlZertifikate.CheckBoxColumnCellsUpdated += new System.EventHandler<System.EventArgs>(this.gridAuswahlZertifikate_CheckBoxColumnCellsUpdated);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(620, 438);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ellZertifikatErstellen
            // 
            this.ellZertifikatErstellen.AccessibleName = "Neues Zertifikate-Paket erstellen";
            this.ellZertifikatErstellen.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellZertifikatErstellen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ellZertifikatErstellen.HintContent = null;
            this.ellZertifikatErstellen.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellZertifikatErstellen.ImageContent")));
            this.ellZertifikatErstellen.Location = new System.Drawing.Point(10, 43);
            this.ellZertifikatErstellen.Margin = new System.Windows.Forms.Padding(0);
            this.ellZertifikatErstellen.Name = "ellZertifikatErstellen";
            this.ellZertifikatErstellen.Size = new System.Drawing.Size(177, 23);
            this.ellZertifikatErstellen.TabIndex = 5;
            this.ellZertifikatErstellen.TextContent = "Neues Zertifikate-Paket erstellen";
            this.ellZertifikatErstellen.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ellZertifikatErstellen.LinkClicked += new System.EventHandler(this.ellZertifikatErstellen_LinkClicked);
            // 
            // bindingSourceAuswahlZertifikat
            // 
            this.bindingSourceAuswahlZertifikat.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.AuswahlZertifikatController);
            // 
            // AuswahlZertifikatView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.AuswahlZertifikatView";
            this.Size = new System.Drawing.Size(800, 476);
            this.Leave += new System.EventHandler(this.AuswahlZertifikatView_Leave);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlZertifikat)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridAuswahlZertifikate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellZertifikatErstellen;
        private System.Windows.Forms.BindingSource bindingSourceAuswahlZertifikat;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
