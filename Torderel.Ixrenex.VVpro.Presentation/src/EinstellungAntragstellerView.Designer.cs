namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Repräsentiert die Ansicht für die Antragsteller-Tabsheetseite unter Einstellungen
    /// </summary>
    partial class EinstellungAntragstellerView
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

        #region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungAntragstellerView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.cbUstIdCountry = new Torderel.Framework.Windows.Controls.ExtendedComboBox();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtSteuernummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceEinstellungenAntragsteller = new System.Windows.Forms.BindingSource(this.components);
            this.txtEmail = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtOrt = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtHausnummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtUstID = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtTelefonnummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtPLZ = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtStrasse = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel10 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel9 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel8 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel7 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridUnternehmensaktivitatet = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.ellUnternehmensaktivitaet = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtName = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel11 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridcomboLand = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.txtDefaultProRataSatz = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.cbProRata = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.ellAntragstellerImportieren = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenAntragsteller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Size = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(800, 600));
            this.windowSmartPartInfo1.Title = "Antragsteller";
            // 
            // infoProvider
            // 
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 10;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.extendedTableLayoutPanel1.Controls.Add(this.cbUstIdCountry, 2, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 6, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtSteuernummer, 8, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtEmail, 8, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtOrt, 8, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtHausnummer, 8, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtUstID, 4, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtTelefonnummer, 2, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtPLZ, 2, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtStrasse, 2, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel10, 6, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel9, 0, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel8, 6, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel7, 0, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 6, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 0, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 6, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 0, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridUnternehmensaktivitatet, 0, 17);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellUnternehmensaktivitaet, 0, 15);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 0, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtName, 2, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel11, 6, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboLand, 8, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtDefaultProRataSatz, 8, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbProRata, 0, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellAntragstellerImportieren, 0, 1);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 18;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // cbUstIdCountry
            // 
            this.cbUstIdCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUstIdCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.cbUstIdCountry.Location = new System.Drawing.Point(80, 188);
            this.cbUstIdCountry.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.cbUstIdCountry.Name = "cbUstIdCountry";
            this.markerProvider1.SetNoteLinkText(this.cbUstIdCountry, "");
            this.markerProvider1.SetNoteText(this.cbUstIdCountry, "");
            this.cbUstIdCountry.ReadOnly = true;
            this.cbUstIdCountry.Size = new System.Drawing.Size(51, 23);
            this.cbUstIdCountry.TabIndex = 26;
            this.cbUstIdCountry.Text = "DE";
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Location = new System.Drawing.Point(391, 225);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(98, 30);
            this.extendedLabel1.TabIndex = 22;
            this.extendedLabel1.Text = "Vorbelegung Pro-rata-Satz:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // txtSteuernummer
            // 
            this.txtSteuernummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSteuernummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtSteuernummer, 2);
            this.txtSteuernummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerSteuernummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtSteuernummer.Location = new System.Drawing.Point(511, 189);
            this.txtSteuernummer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtSteuernummer.Name = "txtSteuernummer";
            this.markerProvider1.SetNoteLinkText(this.txtSteuernummer, "");
            this.markerProvider1.SetNoteText(this.txtSteuernummer, "");
            this.txtSteuernummer.Size = new System.Drawing.Size(289, 22);
            this.txtSteuernummer.TabIndex = 20;
            this.txtSteuernummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSteuernummer_KeyPress);
            this.txtSteuernummer.Validating += new System.ComponentModel.CancelEventHandler(this.txtSteuernummer_Validating);
            // 
            // bindingSourceEinstellungenAntragsteller
            // 
            this.bindingSourceEinstellungenAntragsteller.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.EinstellungenController);
            this.bindingSourceEinstellungenAntragsteller.CurrentItemChanged += new System.EventHandler(this.bindingSourceEinstellungenAntragsteller_CurrentItemChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtEmail, 2);
            this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.Location = new System.Drawing.Point(511, 147);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtEmail.Name = "txtEmail";
            this.markerProvider1.SetNoteLinkText(this.txtEmail, "");
            this.markerProvider1.SetNoteText(this.txtEmail, "");
            this.txtEmail.Size = new System.Drawing.Size(289, 22);
            this.txtEmail.TabIndex = 16;
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmail_KeyPress);
            this.txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmail_Validating);
            // 
            // txtOrt
            // 
            this.txtOrt.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtOrt, 2);
            this.txtOrt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerOrt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrt.Location = new System.Drawing.Point(511, 109);
            this.txtOrt.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtOrt.Name = "txtOrt";
            this.markerProvider1.SetNoteLinkText(this.txtOrt, "");
            this.markerProvider1.SetNoteText(this.txtOrt, "");
            this.txtOrt.Size = new System.Drawing.Size(289, 22);
            this.txtOrt.TabIndex = 12;
            this.txtOrt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrt_KeyPress);
            // 
            // txtHausnummer
            // 
            this.txtHausnummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtHausnummer, 2);
            this.txtHausnummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerHausnummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHausnummer.Location = new System.Drawing.Point(511, 76);
            this.txtHausnummer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtHausnummer.Name = "txtHausnummer";
            this.markerProvider1.SetNoteLinkText(this.txtHausnummer, "");
            this.markerProvider1.SetNoteText(this.txtHausnummer, "");
            this.txtHausnummer.Size = new System.Drawing.Size(60, 22);
            this.txtHausnummer.TabIndex = 8;
            this.txtHausnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHausnummer_KeyPress);
            // 
            // txtUstID
            // 
            this.txtUstID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUstID.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtUstID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerUstID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUstID.Location = new System.Drawing.Point(141, 189);
            this.txtUstID.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtUstID.Name = "txtUstID";
            this.markerProvider1.SetNoteLinkText(this.txtUstID, "");
            this.markerProvider1.SetNoteText(this.txtUstID, "");
            this.txtUstID.Size = new System.Drawing.Size(228, 22);
            this.txtUstID.TabIndex = 18;
            this.txtUstID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUstID_KeyPress);
            // 
            // txtTelefonnummer
            // 
            this.txtTelefonnummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtTelefonnummer, 3);
            this.txtTelefonnummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerTelefonnummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTelefonnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTelefonnummer.Location = new System.Drawing.Point(80, 147);
            this.txtTelefonnummer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtTelefonnummer.Name = "txtTelefonnummer";
            this.markerProvider1.SetNoteLinkText(this.txtTelefonnummer, "");
            this.markerProvider1.SetNoteText(this.txtTelefonnummer, "");
            this.txtTelefonnummer.Size = new System.Drawing.Size(289, 22);
            this.txtTelefonnummer.TabIndex = 14;
            this.txtTelefonnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonnummer_KeyPress);
            this.txtTelefonnummer.Validating += new System.ComponentModel.CancelEventHandler(this.txtTelefonnummer_Validating);
            // 
            // txtPLZ
            // 
            this.txtPLZ.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtPLZ, 3);
            this.txtPLZ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerPLZ", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPLZ.Location = new System.Drawing.Point(80, 109);
            this.txtPLZ.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtPLZ.Name = "txtPLZ";
            this.markerProvider1.SetNoteLinkText(this.txtPLZ, "");
            this.markerProvider1.SetNoteText(this.txtPLZ, "");
            this.txtPLZ.Size = new System.Drawing.Size(60, 22);
            this.txtPLZ.TabIndex = 10;
            this.txtPLZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPLZ_KeyPress);
            // 
            // txtStrasse
            // 
            this.txtStrasse.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtStrasse, 3);
            this.txtStrasse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerStrasse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStrasse.Location = new System.Drawing.Point(80, 76);
            this.txtStrasse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtStrasse.Name = "txtStrasse";
            this.markerProvider1.SetNoteLinkText(this.txtStrasse, "");
            this.markerProvider1.SetNoteText(this.txtStrasse, "");
            this.txtStrasse.Size = new System.Drawing.Size(289, 22);
            this.txtStrasse.TabIndex = 6;
            this.txtStrasse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStrasse_KeyPress);
            // 
            // extendedLabel10
            // 
            this.extendedLabel10.Location = new System.Drawing.Point(391, 185);
            this.extendedLabel10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel10.Name = "extendedLabel10";
            this.extendedLabel10.Size = new System.Drawing.Size(110, 30);
            this.extendedLabel10.TabIndex = 19;
            this.extendedLabel10.Text = "Steuernummer im ELSTER-Format:";
            this.extendedLabel10.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel9
            // 
            this.extendedLabel9.Location = new System.Drawing.Point(0, 185);
            this.extendedLabel9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel9.Name = "extendedLabel9";
            this.extendedLabel9.Size = new System.Drawing.Size(70, 30);
            this.extendedLabel9.TabIndex = 17;
            this.extendedLabel9.Text = "USt-IdNr.:";
            this.extendedLabel9.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel8
            // 
            this.extendedLabel8.Location = new System.Drawing.Point(391, 147);
            this.extendedLabel8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel8.Name = "extendedLabel8";
            this.extendedLabel8.Size = new System.Drawing.Size(41, 22);
            this.extendedLabel8.TabIndex = 15;
            this.extendedLabel8.Text = "E-Mail:";
            this.extendedLabel8.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel7
            // 
            this.extendedLabel7.Location = new System.Drawing.Point(0, 147);
            this.extendedLabel7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel7.Name = "extendedLabel7";
            this.extendedLabel7.Size = new System.Drawing.Size(58, 22);
            this.extendedLabel7.TabIndex = 13;
            this.extendedLabel7.Text = "Telefon:";
            this.extendedLabel7.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel6
            // 
            this.extendedLabel6.Location = new System.Drawing.Point(391, 109);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(41, 22);
            this.extendedLabel6.TabIndex = 11;
            this.extendedLabel6.Text = "Ort:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.Location = new System.Drawing.Point(0, 109);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(58, 22);
            this.extendedLabel5.TabIndex = 9;
            this.extendedLabel5.Text = "PLZ:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.Location = new System.Drawing.Point(391, 76);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(75, 22);
            this.extendedLabel4.TabIndex = 7;
            this.extendedLabel4.Text = "Hausnummer:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Location = new System.Drawing.Point(0, 76);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(58, 22);
            this.extendedLabel3.TabIndex = 5;
            this.extendedLabel3.Text = "Straße:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridUnternehmensaktivitatet
            // 
            this.gridUnternehmensaktivitatet.ActiveCell = null;
            this.gridUnternehmensaktivitatet.ActiveRow = null;
            this.gridUnternehmensaktivitatet.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Remove;
            this.gridUnternehmensaktivitatet.BodyContextMenuKey = null;
            this.gridUnternehmensaktivitatet.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.EachGridFill;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridUnternehmensaktivitatet, 10);
            this.gridUnternehmensaktivitatet.CommandBarHost = null;
            this.gridUnternehmensaktivitatet.DefaultSettingsContextKey = null;
            this.gridUnternehmensaktivitatet.DeferredCalculationsEnabled = false;
            this.gridUnternehmensaktivitatet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUnternehmensaktivitatet.GotoSearchStrategy = null;
            this.gridUnternehmensaktivitatet.GridSettingsChanged = false;
            this.gridUnternehmensaktivitatet.GroupByRowContextMenuKey = null;
            this.gridUnternehmensaktivitatet.HeaderContextMenuKey = null;
            this.gridUnternehmensaktivitatet.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridUnternehmensaktivitatet.Key = null;
            this.gridUnternehmensaktivitatet.Location = new System.Drawing.Point(0, 298);
            this.gridUnternehmensaktivitatet.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.gridUnternehmensaktivitatet.MultiSelect = true;
            this.gridUnternehmensaktivitatet.Name = "gridUnternehmensaktivitatet";
            this.gridUnternehmensaktivitatet.NoDataPrompt = "";
            this.gridUnternehmensaktivitatet.OwnerWorkItem = null;
            this.gridUnternehmensaktivitatet.PrintTorderelIcon = false;
            this.gridUnternehmensaktivitatet.PrintFooter = false;
            this.gridUnternehmensaktivitatet.PrintHeader = false;
            this.gridUnternehmensaktivitatet.PrintOrientationLandscape = false;
            this.gridUnternehmensaktivitatet.ResetColumnCaption = true;
            this.gridUnternehmensaktivitatet.SelectedValue = null;
            this.gridUnternehmensaktivitatet.ShowNoDataPrompt = false;
            this.gridUnternehmensaktivitatet.SimpleSearchProvider = null;
            this.gridUnternehmensaktivitatet.Size = new System.Drawing.Size(800, 302);
            this.gridUnternehmensaktivitatet.TabIndex = 25;
            this.gridUnternehmensaktivitatet.TabStop = true;
            this.gridUnternehmensaktivitatet.UniversalLayoutGridSettings = null;
            this.gridUnternehmensaktivitatet.UniversalLayoutGridSettingsContext = null;
            this.gridUnternehmensaktivitatet.UseCalcManager = false;
            this.gridUnternehmensaktivitatet.UseDefaultColors = true;
            this.gridUnternehmensaktivitatet.ValueMember = null;
            this.gridUnternehmensaktivitatet.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridUnternehmensaktivitatet_DoubleClickSelectedRow);
            this.gridUnternehmensaktivitatet.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridUnternehmensaktivitatet_KeyDown);
            this.gridUnternehmensaktivitatet.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridUnternehmensaktivitatet_KeyCodeEnterSelectedRow);
            // 
            // ellUnternehmensaktivitaet
            // 
            this.ellUnternehmensaktivitaet.AccessibleName = "Unternehmensaktivität hinzufügen";
            this.ellUnternehmensaktivitaet.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellUnternehmensaktivitaet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellUnternehmensaktivitaet, 10);
            this.ellUnternehmensaktivitaet.HintContent = null;
            this.ellUnternehmensaktivitaet.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellUnternehmensaktivitaet.ImageContent")));
            this.ellUnternehmensaktivitaet.Location = new System.Drawing.Point(0, 265);
            this.ellUnternehmensaktivitaet.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ellUnternehmensaktivitaet.Name = "ellUnternehmensaktivitaet";
            this.ellUnternehmensaktivitaet.Size = new System.Drawing.Size(353, 23);
            this.ellUnternehmensaktivitaet.TabIndex = 24;
            this.ellUnternehmensaktivitaet.TextContent = "Unternehmensaktivität hinzufügen";
            this.ellUnternehmensaktivitaet.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ellUnternehmensaktivitaet.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ellUnternehmensaktivitaet.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.ellUnternehmensaktivitaet, "Unternehmensaktivität hinzufügen");
            this.ellUnternehmensaktivitaet.LinkClicked += new System.EventHandler(this.extendedLinkLabel1_LinkClicked);
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Location = new System.Drawing.Point(0, 43);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(70, 22);
            this.extendedLabel2.TabIndex = 1;
            this.extendedLabel2.Text = "Name:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // txtName
            // 
            this.txtName.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtName, 3);
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Location = new System.Drawing.Point(80, 43);
            this.txtName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtName.Name = "txtName";
            this.markerProvider1.SetNoteLinkText(this.txtName, "");
            this.markerProvider1.SetNoteText(this.txtName, "");
            this.txtName.Size = new System.Drawing.Size(289, 22);
            this.txtName.TabIndex = 2;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // extendedLabel11
            // 
            this.extendedLabel11.Location = new System.Drawing.Point(391, 43);
            this.extendedLabel11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.extendedLabel11.Name = "extendedLabel11";
            this.extendedLabel11.Size = new System.Drawing.Size(41, 22);
            this.extendedLabel11.TabIndex = 3;
            this.extendedLabel11.Text = "Land:";
            this.extendedLabel11.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridcomboLand
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridcomboLand, 2);
            this.gridcomboLand.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceEinstellungenAntragsteller, "AntragstellerCountry", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboLand.DisplayMember = null;
            this.gridcomboLand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridcomboLand.Enabled = false;
            this.gridcomboLand.Location = new System.Drawing.Point(514, 46);
            this.gridcomboLand.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboLand.Name = "gridcomboLand";
            this.markerProvider1.SetNoteLinkText(this.gridcomboLand, "");
            this.markerProvider1.SetNoteText(this.gridcomboLand, "");
            this.gridcomboLand.OwnerWorkItem = null;
            this.gridcomboLand.SelectedItem = null;
            this.gridcomboLand.SelectedRow = null;
            this.gridcomboLand.SelectedValue = null;
            this.gridcomboLand.Size = new System.Drawing.Size(283, 21);
            this.gridcomboLand.TabIndex = 4;
            this.gridcomboLand.ValueMember = null;
            // 
            // txtDefaultProRataSatz
            // 
            this.txtDefaultProRataSatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultProRataSatz.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtDefaultProRataSatz, 2);
            this.txtDefaultProRataSatz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenAntragsteller, "AntragstellerDefaultProRataValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDefaultProRataSatz.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceEinstellungenAntragsteller, "AntragstellerUseDefaultProRata", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.txtDefaultProRataSatz.Enabled = false;
            this.txtDefaultProRataSatz.Location = new System.Drawing.Point(511, 229);
            this.txtDefaultProRataSatz.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtDefaultProRataSatz.Name = "txtDefaultProRataSatz";
            this.markerProvider1.SetNoteLinkText(this.txtDefaultProRataSatz, "");
            this.markerProvider1.SetNoteText(this.txtDefaultProRataSatz, "");
            this.txtDefaultProRataSatz.Size = new System.Drawing.Size(289, 22);
            this.txtDefaultProRataSatz.TabIndex = 23;
            this.txtDefaultProRataSatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultProRataSatz_KeyPress);
            this.txtDefaultProRataSatz.Validating += new System.ComponentModel.CancelEventHandler(this.txtDefaultProRataSatz_Validating);
            // 
            // cbProRata
            // 
            this.cbProRata.AutoSize = true;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.cbProRata, 5);
            this.cbProRata.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceEinstellungenAntragsteller, "AntragstellerUseDefaultProRata", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbProRata.Location = new System.Drawing.Point(0, 225);
            this.cbProRata.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.cbProRata.Name = "cbProRata";
            this.cbProRata.Size = new System.Drawing.Size(143, 17);
            this.cbProRata.TabIndex = 21;
            this.cbProRata.Text = "Pro-rata-Satz verwenden";
            this.cbProRata.UseVisualStyleBackColor = true;
            this.cbProRata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProRata_KeyPress);
            this.cbProRata.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbProRata_MouseClick);
            // 
            // ellAntragstellerImportieren
            // 
            this.ellAntragstellerImportieren.AccessibleName = "Antragsteller aus Stammdaten importieren";
            this.ellAntragstellerImportieren.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellAntragstellerImportieren.AutoSize = false;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellAntragstellerImportieren, 6);
            this.ellAntragstellerImportieren.HintContent = null;
            this.ellAntragstellerImportieren.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellAntragstellerImportieren.ImageContent")));
            this.ellAntragstellerImportieren.Location = new System.Drawing.Point(0, 10);
            this.ellAntragstellerImportieren.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ellAntragstellerImportieren.Name = "ellAntragstellerImportieren";
            this.ellAntragstellerImportieren.Size = new System.Drawing.Size(324, 23);
            this.ellAntragstellerImportieren.TabIndex = 0;
            this.ellAntragstellerImportieren.TextContent = "Antragsteller aus Zentralen Stammdaten importieren";
            this.ellAntragstellerImportieren.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ellAntragstellerImportieren.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ellAntragstellerImportieren.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.ellAntragstellerImportieren, "Antragsteller aus Zentralen Stammdaten importieren");
            this.ellAntragstellerImportieren.LinkClicked += new System.EventHandler(this.ellAntragstellerImportieren_LinkClicked);
            // 
            // markerProvider1
            // 
            this.markerProvider1.LegacyFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.markerProvider1.NoteFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            // 
            // EinstellungAntragstellerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.EinstellungAntragstellerView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenAntragsteller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region objects

        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private System.Windows.Forms.BindingSource bindingSourceEinstellungenAntragsteller;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridUnternehmensaktivitatet;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellUnternehmensaktivitaet;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel10;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel9;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel8;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel7;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel6;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtSteuernummer;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtEmail;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtOrt;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtHausnummer;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtName;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtUstID;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtTelefonnummer;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtPLZ;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtStrasse;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel11;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboLand;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtDefaultProRataSatz;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider markerProvider1;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellAntragstellerImportieren;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbProRata;
        private Torderel.Framework.Windows.Controls.ExtendedComboBox cbUstIdCountry;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion

        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
