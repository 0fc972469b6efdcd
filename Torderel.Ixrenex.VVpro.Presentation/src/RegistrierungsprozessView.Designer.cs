namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class RegistrierungsprozessView
    {
        private System.Windows.Forms.BindingSource bindingSourceRegistrierungsprozess;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOK;
        private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox ecbSchritt1;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox ecbSchritt2;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox ecbSchritt3;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox ecbSchritt4;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox ecbSchritt5;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox ecbSchritt6;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ext;
        private System.Windows.Forms.Button btnAbbrechen;
        private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrierungsprozessView));
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.extendedGroupBox1 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.ecbSchritt1 = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.bindingSourceRegistrierungsprozess = new System.Windows.Forms.BindingSource(this.components);
            this.ecbSchritt2 = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.ecbSchritt3 = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.ecbSchritt4 = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.ecbSchritt5 = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.ecbSchritt6 = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.ext = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRegistrierungsprozess)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = this.btnOK;
            this.windowSmartPartInfo1.BorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(751, 445);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(751, 445);
            this.windowSmartPartInfo1.Title = "Checkliste BZSt-Registrierungsprozess";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(561, 408);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.helpButton1, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.extendedGroupBox1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ecbSchritt1, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.ecbSchritt2, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.ecbSchritt3, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.ecbSchritt4, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.ecbSchritt5, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.ecbSchritt6, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.ext, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 2, 19);
            this.tableLayoutPanel1.Controls.Add(this.btnAbbrechen, 4, 19);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 21;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(751, 446);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // helpButton1
            // 
            this.helpButton1.AccessibleName = "Hilfe";
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.BackColor = System.Drawing.Color.Transparent;
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(20, 408);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 10;
            this.helpButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.helpButton1.UseVisualStyleBackColor = false;
            // 
            // extendedGroupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.extendedGroupBox1, 4);
            this.extendedGroupBox1.Location = new System.Drawing.Point(20, 105);
            this.extendedGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox1.Name = "extendedGroupBox1";
            this.extendedGroupBox1.Size = new System.Drawing.Size(711, 20);
            this.extendedGroupBox1.TabIndex = 2;
            this.extendedGroupBox1.Text = "Registrierungsprozess für die Nutzung der Massendatenschnittstelle zur Übermittlung von Anträgen über EU-Vorsteuervergütung";
            // 
            // extendedLabel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 4);
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.extendedLabel1.Location = new System.Drawing.Point(20, 20);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(711, 42);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = resources.GetString("extendedLabel1.Text");
            // 
            // ecbSchritt1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ecbSchritt1, 4);
            this.ecbSchritt1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceRegistrierungsprozess, "Schritt1_BopRegistrierungErfolgt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt1.Location = new System.Drawing.Point(20, 132);
            this.ecbSchritt1.Margin = new System.Windows.Forms.Padding(0);
            this.ecbSchritt1.Name = "ecbSchritt1";
            this.ecbSchritt1.Size = new System.Drawing.Size(711, 17);
            this.ecbSchritt1.TabIndex = 3;
            this.ecbSchritt1.Text = "1) BOP-Anmeldeformular ausgefüllt und Unterlagen erhalten";
            this.ecbSchritt1.UseVisualStyleBackColor = true;
            // 
            // bindingSourceRegistrierungsprozess
            // 
            this.bindingSourceRegistrierungsprozess.DataSource = typeof(RegistrierungsprozessController);
            // 
            // ecbSchritt2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ecbSchritt2, 4);
            this.ecbSchritt2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceRegistrierungsprozess, "Schritt2_ElsterRegistrierungErfolgt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceRegistrierungsprozess, "Schritt1_BopRegistrierungErfolgt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt2.Location = new System.Drawing.Point(20, 156);
            this.ecbSchritt2.Margin = new System.Windows.Forms.Padding(0);
            this.ecbSchritt2.Name = "ecbSchritt2";
            this.ecbSchritt2.Size = new System.Drawing.Size(711, 17);
            this.ecbSchritt2.TabIndex = 4;
            this.ecbSchritt2.Text = "2) Registrierung durchgeführt (Benutzerkonto erstellt unter \"Mein BOP\" mit BZSt-Nummer und Geheimnis (UStV-Kennnummer) )";
            this.ecbSchritt2.UseVisualStyleBackColor = true;
            // 
            // ecbSchritt3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ecbSchritt3, 4);
            this.ecbSchritt3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceRegistrierungsprozess, "Schritt3_ElsterBasisKontoAktiviert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceRegistrierungsprozess, "Schritt2_ElsterRegistrierungErfolgt", true));
            this.ecbSchritt3.Location = new System.Drawing.Point(20, 180);
            this.ecbSchritt3.Margin = new System.Windows.Forms.Padding(0);
            this.ecbSchritt3.Name = "ecbSchritt3";
            this.ecbSchritt3.Size = new System.Drawing.Size(711, 17);
            this.ecbSchritt3.TabIndex = 5;
            this.ecbSchritt3.Text = "3) Zugang aktiviert";
            this.ecbSchritt3.UseVisualStyleBackColor = true;
            // 
            // ecbSchritt4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ecbSchritt4, 4);
            this.ecbSchritt4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceRegistrierungsprozess, "Schritt4_ErstmalligerElsterPortalLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceRegistrierungsprozess, "Schritt3_ElsterBasisKontoAktiviert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt4.Location = new System.Drawing.Point(20, 204);
            this.ecbSchritt4.Margin = new System.Windows.Forms.Padding(0);
            this.ecbSchritt4.Name = "ecbSchritt4";
            this.ecbSchritt4.Size = new System.Drawing.Size(711, 17);
            this.ecbSchritt4.TabIndex = 6;
            this.ecbSchritt4.Text = "4) Erstmaliges Login unter „Mein BOP“ durchgeführt und Daten vervollständigt";
            this.ecbSchritt4.UseVisualStyleBackColor = true;
            // 
            // ecbSchritt5
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ecbSchritt5, 4);
            this.ecbSchritt5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceRegistrierungsprozess, "Schritt5_AntragELMA5Freischaltung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceRegistrierungsprozess, "Schritt4_ErstmalligerElsterPortalLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt5.Location = new System.Drawing.Point(20, 228);
            this.ecbSchritt5.Margin = new System.Windows.Forms.Padding(0);
            this.ecbSchritt5.Name = "ecbSchritt5";
            this.ecbSchritt5.Size = new System.Drawing.Size(711, 32);
            this.ecbSchritt5.TabIndex = 7;
            this.ecbSchritt5.Text = "5) Antrag auf \"Freischaltung zur Teilnahme am ELMA5-Verfahren des BZSt\" gestellt (Fachverfahren: Umsatzsteuervergütung inländischer Unternehmer im Ausland (UStV-EU) verwendet)";
            this.ecbSchritt5.UseVisualStyleBackColor = true;
            // 
            // ecbSchritt6
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ecbSchritt6, 4);
            this.ecbSchritt6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceRegistrierungsprozess, "Schritt6_ELMA5ZertifikatGeneriert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt6.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceRegistrierungsprozess, "Schritt5_AntragELMA5Freischaltung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ecbSchritt6.Location = new System.Drawing.Point(20, 267);
            this.ecbSchritt6.Margin = new System.Windows.Forms.Padding(0);
            this.ecbSchritt6.Name = "ecbSchritt6";
            this.ecbSchritt6.Size = new System.Drawing.Size(711, 32);
            this.ecbSchritt6.TabIndex = 8;
            this.ecbSchritt6.Text = "6) ELMA5-Zertifikat (pem-Datei) generiert und gespeichert.  Importieren Sie dieses Zertifikat nach Verlassen des Dialogs in EU-Vorsteuervergütung.";
            this.ecbSchritt6.UseVisualStyleBackColor = true;
            // 
            // ext
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ext, 4);
            this.ext.HintContent = null;
            this.ext.Location = new System.Drawing.Point(20, 72);
            this.ext.Margin = new System.Windows.Forms.Padding(0);
            this.ext.Name = "ext";
            this.ext.Size = new System.Drawing.Size(711, 17);
            this.ext.TabIndex = 1;
            this.ext.TextContent = "Die einzelnen Schritte werden Ihnen im Info-DB Dokument Nr. 1050234 im Detail erläutert.";
            this.ext.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ext.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ext.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ext.TextContentForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ext.TextContentHoverForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.toolTip1.SetToolTip(this.ext, "Die einzelnen Schritte werden Ihnen im Info-DB Dokument Nr. 1050234 im Detail erläutert.");
            this.ext.UseDefaultImageContent = true;
            this.ext.LinkClicked += new System.EventHandler(this.ext_LinkClicked);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(651, 408);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 12;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // RegistrierungsprozessView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RegistrierungsprozessView";
            this.Size = new System.Drawing.Size(751, 446);
            this.Load += new System.EventHandler(this.RegistrierungsprozessView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRegistrierungsprozess)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
