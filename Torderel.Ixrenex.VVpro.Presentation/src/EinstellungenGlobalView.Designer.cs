namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class EinstellungenGlobalView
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
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.elMaxNumberOfTabs = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtMaxNumberOfTaps = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtProxyPassword = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceEinstellungenGlobal = new System.Windows.Forms.BindingSource(this.components);
            this.txtProxyUsername = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtProxyPort = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtProxyAdresse = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.cbProxyVerwenden = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cbUseDeprecatedOpenSSLSigning = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.btnSaveMaxNumberOfTaps = new System.Windows.Forms.Button();
            this.cbUseDeprecatedSHA1Signing = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenGlobal)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Title = "{0}";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 5;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.Controls.Add(this.elMaxNumberOfTabs, 0, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtMaxNumberOfTaps, 2, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 0, 8);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtProxyPassword, 2, 12);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtProxyUsername, 2, 10);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 0, 12);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 0, 10);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtProxyPort, 2, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 0, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtProxyAdresse, 2, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 0, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbProxyVerwenden, 0, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.button1, 4, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbUseDeprecatedOpenSSLSigning, 0, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnSaveMaxNumberOfTaps, 4, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbUseDeprecatedSHA1Signing, 0, 17);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 19;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // elMaxNumberOfTabs
            // 
            this.elMaxNumberOfTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elMaxNumberOfTabs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.elMaxNumberOfTabs.Location = new System.Drawing.Point(3, 254);
            this.elMaxNumberOfTabs.Name = "elMaxNumberOfTabs";
            this.elMaxNumberOfTabs.Size = new System.Drawing.Size(150, 17);
            this.elMaxNumberOfTabs.TabIndex = 14;
            this.elMaxNumberOfTabs.Text = "Max Anzahl Arbeitsblätter:";
            this.elMaxNumberOfTabs.Visible = false;
            // 
            // txtMaxNumberOfTaps
            // 
            this.txtMaxNumberOfTaps.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.txtMaxNumberOfTaps.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Text;
            this.txtMaxNumberOfTaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMaxNumberOfTaps.FormatString = "##";
            this.txtMaxNumberOfTaps.InputMask = "##";
            this.txtMaxNumberOfTaps.Location = new System.Drawing.Point(166, 251);
            this.txtMaxNumberOfTaps.Margin = new System.Windows.Forms.Padding(0);
            this.txtMaxNumberOfTaps.MaxLength = 2;
            this.txtMaxNumberOfTaps.Name = "txtMaxNumberOfTaps";
            this.txtMaxNumberOfTaps.Size = new System.Drawing.Size(160, 22);
            this.txtMaxNumberOfTaps.TabIndex = 12;
            this.txtMaxNumberOfTaps.Visible = false;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel5.Location = new System.Drawing.Point(0, 129);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(62, 22);
            this.extendedLabel5.TabIndex = 9;
            this.extendedLabel5.Text = "Optional:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            this.extendedLabel5.Visible = false;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtProxyPassword, 3);
            this.txtProxyPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenGlobal, "ProxyPasswort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtProxyPassword.Location = new System.Drawing.Point(166, 195);
            this.txtProxyPassword.Margin = new System.Windows.Forms.Padding(0);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new System.Drawing.Size(345, 22);
            this.txtProxyPassword.TabIndex = 8;
            this.txtProxyPassword.UsePasswordChar = true;
            this.txtProxyPassword.Visible = false;
            this.txtProxyPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyPassword_KeyPress);
            // 
            // bindingSourceEinstellungenGlobal
            // 
            this.bindingSourceEinstellungenGlobal.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.EinstellungenController);
            this.bindingSourceEinstellungenGlobal.CurrentItemChanged += new System.EventHandler(this.bindingSourceEinstellungenGlobal_CurrentItemChanged);
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtProxyUsername, 3);
            this.txtProxyUsername.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenGlobal, "ProxyUsername", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtProxyUsername.Location = new System.Drawing.Point(166, 162);
            this.txtProxyUsername.Margin = new System.Windows.Forms.Padding(0);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(345, 22);
            this.txtProxyUsername.TabIndex = 7;
            this.txtProxyUsername.Visible = false;
            this.txtProxyUsername.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyUsername_KeyPress);
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel4.Location = new System.Drawing.Point(0, 195);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(88, 22);
            this.extendedLabel4.TabIndex = 6;
            this.extendedLabel4.Text = "Proxy Passwort:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            this.extendedLabel4.Visible = false;
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel3.Location = new System.Drawing.Point(0, 162);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(97, 22);
            this.extendedLabel3.TabIndex = 5;
            this.extendedLabel3.Text = "Proxy Username:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            this.extendedLabel3.Visible = false;
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtProxyPort, 3);
            this.txtProxyPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenGlobal, "ProxyPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtProxyPort.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceEinstellungenGlobal, "UseProxy", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.txtProxyPort.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Text;
            this.txtProxyPort.FormatString = "####0";
            this.txtProxyPort.InputMask = "######";
            this.txtProxyPort.Location = new System.Drawing.Point(166, 76);
            this.txtProxyPort.Margin = new System.Windows.Forms.Padding(0);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(97, 22);
            this.txtProxyPort.TabIndex = 4;
            this.txtProxyPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyPort_KeyPress);
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceEinstellungenGlobal, "UseProxy", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.extendedLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel2.Location = new System.Drawing.Point(0, 76);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(73, 22);
            this.extendedLabel2.TabIndex = 3;
            this.extendedLabel2.Text = "Proxy Port:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            // 
            // txtProxyAdresse
            // 
            this.txtProxyAdresse.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtProxyAdresse, 3);
            this.txtProxyAdresse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenGlobal, "ProxyAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtProxyAdresse.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceEinstellungenGlobal, "UseProxy", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.txtProxyAdresse.Location = new System.Drawing.Point(166, 43);
            this.txtProxyAdresse.Margin = new System.Windows.Forms.Padding(0);
            this.txtProxyAdresse.Name = "txtProxyAdresse";
            this.txtProxyAdresse.Size = new System.Drawing.Size(345, 22);
            this.txtProxyAdresse.TabIndex = 2;
            this.txtProxyAdresse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyAdresse_KeyPress);
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceEinstellungenGlobal, "UseProxy", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new System.Drawing.Point(0, 43);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(88, 23);
            this.extendedLabel1.TabIndex = 1;
            this.extendedLabel1.Text = "Proxy Adresse:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Top;
            // 
            // cbProxyVerwenden
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.cbProxyVerwenden, 3);
            this.cbProxyVerwenden.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceEinstellungenGlobal, "UseProxy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbProxyVerwenden.Location = new System.Drawing.Point(0, 10);
            this.cbProxyVerwenden.Margin = new System.Windows.Forms.Padding(0);
            this.cbProxyVerwenden.Name = "cbProxyVerwenden";
            this.cbProxyVerwenden.Size = new System.Drawing.Size(267, 20);
            this.cbProxyVerwenden.TabIndex = 0;
            this.cbProxyVerwenden.Text = "Proxy-Server verwenden (nur SOCKS 5 erlaubt)";
            this.toolTip1.SetToolTip(this.cbProxyVerwenden, "Proxy-Server verwenden (nur SOCKS 5 erlaubt)");
            this.cbProxyVerwenden.UseVisualStyleBackColor = true;
            this.cbProxyVerwenden.CheckedChanged += new System.EventHandler(this.cbProxyVerwenden_CheckedChanged);
            this.cbProxyVerwenden.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProxyVerwenden_KeyPress);
            this.cbProxyVerwenden.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbProxyVerwenden_MouseClick);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(640, 10);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.MinimumSize = new System.Drawing.Size(160, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "DATEVnet Einstellungen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbUseDeprecatedOpenSSLSigning
            // 
            this.cbUseDeprecatedOpenSSLSigning.AutoSize = true;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.cbUseDeprecatedOpenSSLSigning, 5);
            this.cbUseDeprecatedOpenSSLSigning.Location = new System.Drawing.Point(3, 221);
            this.cbUseDeprecatedOpenSSLSigning.Name = "cbUseDeprecatedOpenSSLSigning";
            this.cbUseDeprecatedOpenSSLSigning.Size = new System.Drawing.Size(149, 17);
            this.cbUseDeprecatedOpenSSLSigning.TabIndex = 11;
            this.cbUseDeprecatedOpenSSLSigning.Text = "Signierung über OpenSSL";
            this.cbUseDeprecatedOpenSSLSigning.UseVisualStyleBackColor = true;
            this.cbUseDeprecatedOpenSSLSigning.Visible = false;
            this.cbUseDeprecatedOpenSSLSigning.CheckedChanged += new System.EventHandler(this.cbUseDeprecatedOpenSSLSigning_CheckedChanged);
            // 
            // btnSaveMaxNumberOfTaps
            // 
            this.btnSaveMaxNumberOfTaps.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSaveMaxNumberOfTaps.Location = new System.Drawing.Point(336, 251);
            this.btnSaveMaxNumberOfTaps.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveMaxNumberOfTaps.Name = "btnSaveMaxNumberOfTaps";
            this.btnSaveMaxNumberOfTaps.Size = new System.Drawing.Size(175, 23);
            this.btnSaveMaxNumberOfTaps.TabIndex = 13;
            this.btnSaveMaxNumberOfTaps.Text = "Wert speichern";
            this.btnSaveMaxNumberOfTaps.UseVisualStyleBackColor = true;
            this.btnSaveMaxNumberOfTaps.Visible = false;
            this.btnSaveMaxNumberOfTaps.Click += new System.EventHandler(this.btnSaveMaxNumberOfTaps_Click);
            // 
            // cbUseDeprecatedSHA1Signing
            // 
            this.cbUseDeprecatedSHA1Signing.AutoSize = true;
            this.cbUseDeprecatedSHA1Signing.Location = new System.Drawing.Point(3, 287);
            this.cbUseDeprecatedSHA1Signing.Name = "cbUseDeprecatedSHA1Signing";
            this.cbUseDeprecatedSHA1Signing.Size = new System.Drawing.Size(123, 17);
            this.cbUseDeprecatedSHA1Signing.TabIndex = 15;
            this.cbUseDeprecatedSHA1Signing.Text = "Signierung mit SHA1";
            this.cbUseDeprecatedSHA1Signing.UseVisualStyleBackColor = true;
            this.cbUseDeprecatedSHA1Signing.Visible = false;
            this.cbUseDeprecatedSHA1Signing.CheckedChanged += new System.EventHandler(this.cbUseDeprecatedSHA1Signing_CheckedChanged);
            // 
            // EinstellungenGlobalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "EinstellungenGlobalView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenGlobal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbProxyVerwenden;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtProxyAdresse;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtProxyPort;
        private System.Windows.Forms.BindingSource bindingSourceEinstellungenGlobal;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtProxyUsername;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtProxyPassword;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbUseDeprecatedOpenSSLSigning;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtMaxNumberOfTaps;
        private System.Windows.Forms.Button btnSaveMaxNumberOfTaps;
        private Torderel.Framework.Windows.Controls.ExtendedLabel elMaxNumberOfTabs;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbUseDeprecatedSHA1Signing;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
