using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Controls;
namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class ProtokollView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtokollView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedTextBox1 = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceProtokoll = new System.Windows.Forms.BindingSource(this.components);
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridProtokolle = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.rtxtUebertragungsmeldungen = new Torderel.Framework.Windows.Controls.ExtendedRichTextBox();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtPasswort = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.btnAbrufen = new System.Windows.Forms.Button();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.btnAnzeigen = new System.Windows.Forms.Button();
            this.btnDeleteProtokoll = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProtokoll)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(700, 500);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Title = "Abruf der Protokolldateien";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 13;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedTextBox1, 3, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 1, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnUebernehmen, 9, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 11, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridProtokolle, 1, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.rtxtUebertragungsmeldungen, 1, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtPasswort, 3, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbrufen, 5, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAnzeigen, 3, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnDeleteProtokoll, 5, 17);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 19;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 1;
            this.extendedTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.extendedTableLayoutPanel1_Paint);
            // 
            // extendedTextBox1
            // 
            this.extendedTextBox1.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedTextBox1, 3);
            this.extendedTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceProtokoll, "Zustellvertreter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTextBox1.Location = new System.Drawing.Point(115, 118);
            this.extendedTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTextBox1.Name = "extendedTextBox1";
            this.extendedTextBox1.ReadOnly = true;
            this.extendedTextBox1.Size = new System.Drawing.Size(285, 22);
            this.extendedTextBox1.TabIndex = 16;
            this.extendedTextBox1.Text = "Musterkanzlei Sommer | München | test.pem";
            // 
            // bindingSourceProtokoll
            // 
            this.bindingSourceProtokoll.DataSource = typeof(ProtokollController);
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel4.Location = new System.Drawing.Point(10, 118);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(89, 22);
            this.extendedLabel4.TabIndex = 15;
            this.extendedLabel4.Text = "Zustellvertreter:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel6
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel6, 11);
            this.extendedLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel6.Location = new System.Drawing.Point(10, 194);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(780, 20);
            this.extendedLabel6.TabIndex = 13;
            this.extendedLabel6.Text = "Hinweismeldungen der Übertragungsmodule";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel5
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel5, 11);
            this.extendedLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel5.Location = new System.Drawing.Point(10, 52);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(780, 46);
            this.extendedLabel5.TabIndex = 12;
            this.extendedLabel5.Text = "HINWEIS: Es wird nur das Protokoll zum gewählten Antragspaket abgerufen. Bitte prü" +
    "fen Sie nach dem Abrufen über den \"Protokoll öffnen\"-Button die Vollständigkeit de" +
    "r übertragenen Datei.";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 11);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(780, 32);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Nachfolgend können Sie den Abruf der vom BZSt zur Verfügung gestellten Protokolle" +
    " auslösen. Sie müssen dazu das Passwort des Zustellvertreters eingeben, mit dem d" +
    "as Paket übertragen wurde.";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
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
            // extendedLabel3
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel3, 11);
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel3.Location = new System.Drawing.Point(10, 462);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(780, 20);
            this.extendedLabel3.TabIndex = 3;
            this.extendedLabel3.Text = "Verfügbares Protokoll";
            // 
            // gridProtokolle
            // 
            this.gridProtokolle.ActiveCell = null;
            this.gridProtokolle.ActiveRow = null;
            this.gridProtokolle.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Off;
            this.gridProtokolle.BodyContextMenuKey = null;
            this.gridProtokolle.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Off;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridProtokolle, 11);
            this.gridProtokolle.CommandBarHost = null;
            this.gridProtokolle.DefaultSettings = null;
            this.gridProtokolle.DefaultSettingsContextKey = null;
            this.gridProtokolle.DeferredCalculationsEnabled = false;
            this.gridProtokolle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProtokolle.GotoSearchStrategy = null;
            this.gridProtokolle.GridSettingsChanged = false;
            this.gridProtokolle.GroupByRowContextMenuKey = null;
            this.gridProtokolle.HeaderContextMenuKey = null;
            this.gridProtokolle.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridProtokolle.Key = null;
            this.gridProtokolle.Location = new System.Drawing.Point(10, 492);
            this.gridProtokolle.Margin = new System.Windows.Forms.Padding(0);
            this.gridProtokolle.Name = "gridProtokolle";
            this.gridProtokolle.NoDataPrompt = "Keine Daten vorhanden";
            this.gridProtokolle.OwnerWorkItem = null;
            this.gridProtokolle.PrintTorderelIcon = false;
            this.gridProtokolle.PrintFooter = false;
            this.gridProtokolle.PrintHeader = false;
            this.gridProtokolle.PrintOrientationLandscape = false;
            this.gridProtokolle.ResetColumnCaption = true;
            this.gridProtokolle.SelectedValue = null;
            this.gridProtokolle.ShowNoDataPrompt = false;
            this.gridProtokolle.SimpleSearchProvider = null;
            this.gridProtokolle.Size = new System.Drawing.Size(780, 50);
            this.gridProtokolle.TabIndex = 10;
            this.gridProtokolle.UniversalLayoutGridSettings = null;
            this.gridProtokolle.UniversalLayoutGridSettingsContext = null;
            this.gridProtokolle.UseCalcManager = false;
            this.gridProtokolle.UseDefaultColors = true;
            this.gridProtokolle.ValueMember = null;
            this.gridProtokolle.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridProtokolle_DoubleClickSelectedRow);
            // 
            // rtxtUebertragungsmeldungen
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.rtxtUebertragungsmeldungen, 11);
            this.rtxtUebertragungsmeldungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtUebertragungsmeldungen.Location = new System.Drawing.Point(10, 224);
            this.rtxtUebertragungsmeldungen.Margin = new System.Windows.Forms.Padding(0);
            this.rtxtUebertragungsmeldungen.Name = "rtxtUebertragungsmeldungen";
            this.rtxtUebertragungsmeldungen.ReadOnly = true;
            this.rtxtUebertragungsmeldungen.Size = new System.Drawing.Size(780, 218);
            this.rtxtUebertragungsmeldungen.TabIndex = 14;
            this.rtxtUebertragungsmeldungen.Text = "";
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel2.Location = new System.Drawing.Point(10, 151);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(89, 23);
            this.extendedLabel2.TabIndex = 1;
            this.extendedLabel2.Text = "Passwort:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // txtPasswort
            // 
            this.txtPasswort.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtPasswort.Location = new System.Drawing.Point(115, 151);
            this.txtPasswort.Margin = new System.Windows.Forms.Padding(0);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.Size = new System.Drawing.Size(129, 22);
            this.txtPasswort.TabIndex = 2;
            this.txtPasswort.UsePasswordChar = true;
            this.txtPasswort.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPasswort_PreviewKeyDown);
            // 
            // btnAbrufen
            // 
            this.btnAbrufen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAbrufen.Location = new System.Drawing.Point(260, 151);
            this.btnAbrufen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbrufen.Name = "btnAbrufen";
            this.btnAbrufen.Size = new System.Drawing.Size(140, 23);
            this.btnAbrufen.TabIndex = 9;
            this.btnAbrufen.Text = "Protokoll abrufen";
            this.btnAbrufen.UseVisualStyleBackColor = true;
            this.btnAbrufen.Click += new System.EventHandler(this.btnAbrufen_Click);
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
            // btnAnzeigen
            // 
            this.btnAnzeigen.Location = new System.Drawing.Point(115, 562);
            this.btnAnzeigen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAnzeigen.Name = "btnAnzeigen";
            this.btnAnzeigen.Size = new System.Drawing.Size(135, 23);
            this.btnAnzeigen.TabIndex = 11;
            this.btnAnzeigen.Text = "Protokoll öffnen";
            this.btnAnzeigen.UseVisualStyleBackColor = true;
            this.btnAnzeigen.Click += new System.EventHandler(this.btnAnzeigen_Click);
            // 
            // btnDeleteProtokoll
            // 
            this.btnDeleteProtokoll.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceProtokoll, "DeleteProtocolEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnDeleteProtokoll.Location = new System.Drawing.Point(260, 562);
            this.btnDeleteProtokoll.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteProtokoll.Name = "btnDeleteProtokoll";
            this.btnDeleteProtokoll.Size = new System.Drawing.Size(134, 23);
            this.btnDeleteProtokoll.TabIndex = 32;
            this.btnDeleteProtokoll.Text = "Protokoll löschen";
            this.btnDeleteProtokoll.UseVisualStyleBackColor = true;
            this.btnDeleteProtokoll.Click += new System.EventHandler(this.button1_Click);
            // 
            // ProtokollView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "ProtokollView";
            this.Size = new System.Drawing.Size(800, 600);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ProtokollView_PreviewKeyDown);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProtokoll)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtPasswort;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnAbrufen;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridProtokolle;
        private System.Windows.Forms.Button btnAnzeigen;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel6;
        private ExtendedRichTextBox rtxtUebertragungsmeldungen;
        private ExtendedLabel extendedLabel4;
        private ExtendedTextBox extendedTextBox1;
        private HelpButton helpButton1;
        private System.Windows.Forms.Button btnDeleteProtokoll;
        private SmartPartInfoProvider infoProvider;
    }
}
