namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class BelegNeuView
    {
        #region Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelegNeuView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedLabel29 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.bindingSourceBelegNeu = new System.Windows.Forms.BindingSource(this.components);
            this.extendedLabel27 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel23 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.cbFavorit = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.extendedLabel30 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel28 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel22 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel19 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel17 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.datetimeIssuingDate = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel18 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedCollapsiblePanel3 = new Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanel(800);
            this.extendedTableLayoutPanel3 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedGroupBox6 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedGroupBox5 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedLabel24 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtWechselkurs = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.labelProRataDocument = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel16 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel15 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel14 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel13 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel10 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel9 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel11 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.linkDigiBelegAuswaehlen = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.gridDigiBeleg = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.linkAddGoodsDescription = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.gridLeistungsbeschreibungen = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.txtTaxableAmountDocument = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtVATAmountDocument = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtDeductibleVATAmountDocument = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtProRataDocument = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtDeductibleVATProRataDocument = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.gridcomboRefundCountry = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.txtReferenceNumber = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtTaxableAmountRefundCountry = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtVATAmountRefundCountry = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtDeductibleVATAmountRefundCountry = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtProRataRefundCountry = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtDeductibleVATProRataRefundCountry = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedGroupBox1 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedGroupBox2 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.gridcomboCurrencyDocument = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.gridcomboSachverhalt = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkDigiBelegAuswaehlenDDMA = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.extendedLabel12 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel20 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel21 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel26 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel31 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel25 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel8 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtStreet = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtName = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedTableLayoutPanel2 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.gridcomboLieferanten = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.btnLieferantSpeichernAendern = new System.Windows.Forms.Button();
            this.btnLieferantNeu = new System.Windows.Forms.Button();
            this.txtPostCode = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel7 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtCity = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.comboCountry = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtBuildingIdentifier = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.tlpUstId = new System.Windows.Forms.TableLayoutPanel();
            this.txtUstIdIssuedBy = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtVATIdentificationNumber = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.smartPartInfoProvider1 = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.btnSpeichernNeuWerte = new System.Windows.Forms.Button();
            this.btnSpeichernNeuLeer = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnSpeichernSchliessen = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.extendedCollapsiblePanel1 = new Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanel(200);
            this.extendedTableLayoutPanel4 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.smartPartInfoProvider2 = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBelegNeu)).BeginInit();
            this.extendedCollapsiblePanel3.SuspendLayout();
            this.extendedTableLayoutPanel3.SuspendLayout();
            this.extendedTableLayoutPanel2.SuspendLayout();
            this.tlpUstId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).BeginInit();
            this.extendedCollapsiblePanel1.SuspendLayout();
            this.extendedTableLayoutPanel4.SuspendLayout();
            this.extendedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoProvider
            // 
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(650, 0);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.Title = "Neuer Beleg";
            // 
            // extendedLabel29
            // 
            this.extendedLabel29.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel29.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyRefundCountry", true));
            this.extendedLabel29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel29.Location = new System.Drawing.Point(660, 344);
            this.extendedLabel29.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel29.Name = "extendedLabel29";
            this.extendedLabel29.Size = new System.Drawing.Size(30, 21);
            this.extendedLabel29.TabIndex = 16;
            this.extendedLabel29.Text = "EUR";
            this.extendedLabel29.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // bindingSourceBelegNeu
            // 
            this.bindingSourceBelegNeu.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.BelegNeuController);
            this.bindingSourceBelegNeu.CurrentItemChanged += new System.EventHandler(this.bindingSourceBelegNeu_CurrentItemChanged);
            // 
            // extendedLabel27
            // 
            this.extendedLabel27.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel27.Location = new System.Drawing.Point(290, 178);
            this.extendedLabel27.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel27.Name = "extendedLabel27";
            this.extendedLabel27.Size = new System.Drawing.Size(30, 22);
            this.extendedLabel27.TabIndex = 14;
            this.extendedLabel27.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel23
            // 
            this.extendedLabel23.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyRefundCountry", true));
            this.extendedLabel23.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true));
            this.extendedLabel23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel23.Location = new System.Drawing.Point(660, 178);
            this.extendedLabel23.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel23.Name = "extendedLabel23";
            this.extendedLabel23.Size = new System.Drawing.Size(30, 22);
            this.extendedLabel23.TabIndex = 13;
            this.extendedLabel23.Text = "EUR";
            this.extendedLabel23.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // cbFavorit
            // 
            this.cbFavorit.AutoSize = true;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.cbFavorit, 3);
            this.cbFavorit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceBelegNeu, "LieferantFavorit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbFavorit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFavorit.Location = new System.Drawing.Point(325, 10);
            this.cbFavorit.Margin = new System.Windows.Forms.Padding(0);
            this.cbFavorit.Name = "cbFavorit";
            this.cbFavorit.Size = new System.Drawing.Size(147, 21);
            this.cbFavorit.TabIndex = 2;
            this.cbFavorit.Text = "  Als Favorit hinterlegen";
            this.cbFavorit.UseVisualStyleBackColor = true;
            // 
            // extendedLabel30
            // 
            this.extendedLabel30.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel30.Location = new System.Drawing.Point(290, 270);
            this.extendedLabel30.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel30.Name = "extendedLabel30";
            this.extendedLabel30.Size = new System.Drawing.Size(30, 21);
            this.extendedLabel30.TabIndex = 16;
            this.extendedLabel30.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel4
            // 
            this.extendedTableLayoutPanel2.SetColumnSpan(this.extendedLabel4, 3);
            this.extendedLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel4.Location = new System.Drawing.Point(10, 103);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(305, 21);
            this.extendedLabel4.TabIndex = 15;
            this.extendedLabel4.Text = "USt-IdNr. im Erstattungsstaat (ohne Länderkennzeichen):";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel5.Location = new System.Drawing.Point(325, 41);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(56, 21);
            this.extendedLabel5.TabIndex = 5;
            this.extendedLabel5.Text = "PLZ:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel28
            // 
            this.extendedLabel28.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel28.Location = new System.Drawing.Point(290, 210);
            this.extendedLabel28.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel28.Name = "extendedLabel28";
            this.extendedLabel28.Size = new System.Drawing.Size(30, 21);
            this.extendedLabel28.TabIndex = 15;
            this.extendedLabel28.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel22
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel22, 3);
            this.extendedLabel22.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel22.Location = new System.Drawing.Point(380, 344);
            this.extendedLabel22.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel22.MaximumSize = new System.Drawing.Size(150, 30);
            this.extendedLabel22.MinimumSize = new System.Drawing.Size(150, 30);
            this.extendedLabel22.Name = "extendedLabel22";
            this.extendedLabel22.Size = new System.Drawing.Size(150, 30);
            this.extendedLabel22.TabIndex = 16;
            this.extendedLabel22.Text = "Abziehbarer Vorsteuerbetrag nach Pro-rata-Satz:";
            // 
            // extendedLabel19
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel19, 3);
            this.extendedLabel19.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel19.Location = new System.Drawing.Point(380, 210);
            this.extendedLabel19.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel19.Name = "extendedLabel19";
            this.extendedLabel19.Size = new System.Drawing.Size(115, 21);
            this.extendedLabel19.TabIndex = 14;
            this.extendedLabel19.Text = "Umsatzsteuerbetrag:";
            this.extendedLabel19.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel17
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel17, 3);
            this.extendedLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel17.Location = new System.Drawing.Point(10, 270);
            this.extendedLabel17.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel17.Name = "extendedLabel17";
            this.extendedLabel17.Size = new System.Drawing.Size(160, 22);
            this.extendedLabel17.TabIndex = 15;
            this.extendedLabel17.Text = "Abziehbarer Vorsteuerbetrag:";
            this.extendedLabel17.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // datetimeIssuingDate
            // 
            this.datetimeIssuingDate.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.datetimeIssuingDate, 3);
            this.datetimeIssuingDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "IssuingDate", true));
            this.datetimeIssuingDate.Location = new System.Drawing.Point(105, 41);
            this.markerProvider1.SetMandatory(this.datetimeIssuingDate, true);
            this.datetimeIssuingDate.Margin = new System.Windows.Forms.Padding(0);
            this.datetimeIssuingDate.MaxLength = 10;
            this.datetimeIssuingDate.Name = "datetimeIssuingDate";
            this.markerProvider1.SetNoteLinkText(this.datetimeIssuingDate, "");
            this.markerProvider1.SetNoteText(this.datetimeIssuingDate, "");
            this.datetimeIssuingDate.Size = new System.Drawing.Size(85, 22);
            this.datetimeIssuingDate.TabIndex = 5;
            this.datetimeIssuingDate.TextBoxType = Torderel.Framework.Windows.Controls.ExtendedTextBox.TextBoxTypes.Date;
            // 
            // extendedLabel18
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel18, 3);
            this.extendedLabel18.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel18.Location = new System.Drawing.Point(380, 178);
            this.extendedLabel18.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel18.Name = "extendedLabel18";
            this.extendedLabel18.Size = new System.Drawing.Size(127, 21);
            this.extendedLabel18.TabIndex = 12;
            this.extendedLabel18.Text = "Bemessungsgrundlage:";
            this.extendedLabel18.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedCollapsiblePanel3
            // 
            this.extendedCollapsiblePanel3.AccessibleDescription = "Expanded";
            this.extendedCollapsiblePanel3.AccessibleName = "Belegdaten";
            this.extendedCollapsiblePanel3.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTab;
            this.extendedCollapsiblePanel3.BackColor = System.Drawing.Color.Transparent;
            this.extendedCollapsiblePanel3.Caption = "Belegdaten";
            this.extendedCollapsiblePanel3.CaptionGradient.End = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(206)))));
            this.extendedCollapsiblePanel3.CaptionGradient.Start = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(206)))));
            this.extendedCollapsiblePanel3.Controls.Add(this.extendedTableLayoutPanel3);
            this.extendedCollapsiblePanel3.CurveRadius = 1;
            this.extendedCollapsiblePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedCollapsiblePanel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.extendedCollapsiblePanel3.ImageItems.ExtendedImageSet = null;
            this.extendedCollapsiblePanel3.Location = new System.Drawing.Point(1, 8);
            this.extendedCollapsiblePanel3.Margin = new System.Windows.Forms.Padding(1);
            this.extendedCollapsiblePanel3.Name = "extendedCollapsiblePanel3";
            this.extendedCollapsiblePanel3.PanelGradient.End = System.Drawing.Color.White;
            this.extendedCollapsiblePanel3.PanelGradient.Start = System.Drawing.Color.White;
            this.extendedCollapsiblePanel3.PanelStyle = Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanelStyle.Style1;
            this.extendedCollapsiblePanel3.Size = new System.Drawing.Size(834, 800);
            this.extendedCollapsiblePanel3.TabIndex = 0;
            this.extendedCollapsiblePanel3.TextColors.Background = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel3.TextColors.Foreground = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel3.TextHighlightColors.Background = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel3.TextHighlightColors.Foreground = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel3.VertAlignment = System.Drawing.StringAlignment.Center;
            // 
            // extendedTableLayoutPanel3
            // 
            this.extendedTableLayoutPanel3.ColumnCount = 18;
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel30, 7, 17);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel28, 7, 13);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel29, 15, 21);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel27, 7, 11);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel23, 15, 11);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel22, 9, 21);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel19, 9, 13);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel18, 9, 11);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel17, 1, 17);
            this.extendedTableLayoutPanel3.Controls.Add(this.datetimeIssuingDate, 3, 3);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedGroupBox6, 1, 29);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedGroupBox5, 1, 23);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel24, 1, 21);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtWechselkurs, 11, 7);
            this.extendedTableLayoutPanel3.Controls.Add(this.labelProRataDocument, 1, 19);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel16, 1, 13);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel15, 1, 11);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel14, 9, 7);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel13, 1, 7);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel10, 9, 1);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel9, 1, 1);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel11, 1, 3);
            this.extendedTableLayoutPanel3.Controls.Add(this.linkDigiBelegAuswaehlen, 1, 25);
            this.extendedTableLayoutPanel3.Controls.Add(this.gridDigiBeleg, 1, 27);
            this.extendedTableLayoutPanel3.Controls.Add(this.linkAddGoodsDescription, 1, 31);
            this.extendedTableLayoutPanel3.Controls.Add(this.gridLeistungsbeschreibungen, 1, 33);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtTaxableAmountDocument, 5, 11);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtVATAmountDocument, 5, 13);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtDeductibleVATAmountDocument, 5, 17);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtProRataDocument, 5, 19);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtDeductibleVATProRataDocument, 5, 21);
            this.extendedTableLayoutPanel3.Controls.Add(this.gridcomboRefundCountry, 11, 1);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtReferenceNumber, 3, 5);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtTaxableAmountRefundCountry, 13, 11);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtVATAmountRefundCountry, 13, 13);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtDeductibleVATAmountRefundCountry, 13, 17);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtProRataRefundCountry, 13, 19);
            this.extendedTableLayoutPanel3.Controls.Add(this.txtDeductibleVATProRataRefundCountry, 13, 21);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedGroupBox1, 1, 9);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedGroupBox2, 9, 9);
            this.extendedTableLayoutPanel3.Controls.Add(this.gridcomboCurrencyDocument, 3, 7);
            this.extendedTableLayoutPanel3.Controls.Add(this.gridcomboSachverhalt, 3, 1);
            this.extendedTableLayoutPanel3.Controls.Add(this.linkLabel2, 1, 15);
            this.extendedTableLayoutPanel3.Controls.Add(this.linkDigiBelegAuswaehlenDDMA, 3, 25);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel12, 1, 5);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel20, 9, 19);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel21, 9, 17);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel26, 15, 17);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel31, 7, 21);
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedLabel25, 15, 13);
            this.extendedTableLayoutPanel3.Location = new System.Drawing.Point(2, 22);
            this.extendedTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel3.Name = "extendedTableLayoutPanel3";
            this.extendedTableLayoutPanel3.RowCount = 35;
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel3.Size = new System.Drawing.Size(811, 786);
            this.extendedTableLayoutPanel3.TabIndex = 0;
            // 
            // extendedGroupBox6
            // 
            this.extendedGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedGroupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedGroupBox6, 15);
            this.extendedGroupBox6.Location = new System.Drawing.Point(10, 528);
            this.extendedGroupBox6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox6.Name = "extendedGroupBox6";
            this.extendedGroupBox6.Size = new System.Drawing.Size(680, 20);
            this.extendedGroupBox6.TabIndex = 43;
            this.extendedGroupBox6.TabStop = false;
            this.extendedGroupBox6.Text = "Leistungsbeschreibung";
            // 
            // extendedGroupBox5
            // 
            this.extendedGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedGroupBox5, 16);
            this.extendedGroupBox5.Location = new System.Drawing.Point(10, 396);
            this.extendedGroupBox5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox5.Name = "extendedGroupBox5";
            this.extendedGroupBox5.Size = new System.Drawing.Size(791, 20);
            this.extendedGroupBox5.TabIndex = 39;
            this.extendedGroupBox5.TabStop = false;
            this.extendedGroupBox5.Text = "Digitaler Beleg";
            // 
            // extendedLabel24
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel24, 3);
            this.extendedLabel24.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel24.Location = new System.Drawing.Point(10, 344);
            this.extendedLabel24.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel24.MaximumSize = new System.Drawing.Size(150, 30);
            this.extendedLabel24.MinimumSize = new System.Drawing.Size(150, 30);
            this.extendedLabel24.Name = "extendedLabel24";
            this.extendedLabel24.Size = new System.Drawing.Size(150, 30);
            this.extendedLabel24.TabIndex = 21;
            this.extendedLabel24.Text = "Abziehbarer Vorsteuerbetrag nach Pro-rata-Satz:";
            // 
            // txtWechselkurs
            // 
            this.txtWechselkurs.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.txtWechselkurs, 3);
            this.txtWechselkurs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "ExchangeRate", true));
            this.txtWechselkurs.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtWechselkurs.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtWechselkurs.FormatString = "#,##0.00";
            this.txtWechselkurs.InputMask = "#####.##";
            this.txtWechselkurs.Location = new System.Drawing.Point(491, 105);
            this.txtWechselkurs.Margin = new System.Windows.Forms.Padding(0);
            this.txtWechselkurs.Name = "txtWechselkurs";
            this.markerProvider1.SetNoteLinkText(this.txtWechselkurs, "");
            this.markerProvider1.SetNoteText(this.txtWechselkurs, "");
            this.txtWechselkurs.Size = new System.Drawing.Size(98, 22);
            this.txtWechselkurs.TabIndex = 11;
            this.txtWechselkurs.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // labelProRataDocument
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.labelProRataDocument, 2);
            this.labelProRataDocument.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelProRataDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.labelProRataDocument.Location = new System.Drawing.Point(10, 312);
            this.labelProRataDocument.Margin = new System.Windows.Forms.Padding(0);
            this.labelProRataDocument.Name = "labelProRataDocument";
            this.labelProRataDocument.Size = new System.Drawing.Size(75, 20);
            this.labelProRataDocument.TabIndex = 18;
            this.labelProRataDocument.Text = "Pro-rata-Satz:";
            this.labelProRataDocument.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel16
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel16, 3);
            this.extendedLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel16.Location = new System.Drawing.Point(10, 210);
            this.extendedLabel16.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel16.Name = "extendedLabel16";
            this.extendedLabel16.Size = new System.Drawing.Size(112, 21);
            this.extendedLabel16.TabIndex = 13;
            this.extendedLabel16.Text = "Umsatzsteuerbetrag:";
            this.extendedLabel16.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel15
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel15, 3);
            this.extendedLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel15.Location = new System.Drawing.Point(10, 178);
            this.extendedLabel15.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel15.Name = "extendedLabel15";
            this.extendedLabel15.Size = new System.Drawing.Size(124, 21);
            this.extendedLabel15.TabIndex = 11;
            this.extendedLabel15.Text = "Bemessungsgrundlage:";
            this.extendedLabel15.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel14
            // 
            this.extendedLabel14.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel14.Location = new System.Drawing.Point(380, 105);
            this.extendedLabel14.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel14.Name = "extendedLabel14";
            this.extendedLabel14.Size = new System.Drawing.Size(78, 20);
            this.extendedLabel14.TabIndex = 23;
            this.extendedLabel14.Text = "Wechselkurs:";
            this.extendedLabel14.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel13
            // 
            this.extendedLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel13.Location = new System.Drawing.Point(10, 105);
            this.extendedLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel13.Name = "extendedLabel13";
            this.extendedLabel13.Size = new System.Drawing.Size(59, 20);
            this.extendedLabel13.TabIndex = 9;
            this.extendedLabel13.Text = "Währung:";
            this.extendedLabel13.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel10
            // 
            this.extendedLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel10.Location = new System.Drawing.Point(380, 10);
            this.extendedLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel10.Name = "extendedLabel10";
            this.extendedLabel10.Size = new System.Drawing.Size(101, 21);
            this.extendedLabel10.TabIndex = 2;
            this.extendedLabel10.Text = "Erstattungsstaat:";
            this.extendedLabel10.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel9
            // 
            this.extendedLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel9.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel9.Name = "extendedLabel9";
            this.extendedLabel9.Size = new System.Drawing.Size(75, 21);
            this.extendedLabel9.TabIndex = 0;
            this.extendedLabel9.Text = "Sachverhalt:";
            this.extendedLabel9.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel11
            // 
            this.extendedLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel11.Location = new System.Drawing.Point(10, 41);
            this.extendedLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel11.Name = "extendedLabel11";
            this.extendedLabel11.Size = new System.Drawing.Size(75, 22);
            this.extendedLabel11.TabIndex = 4;
            this.extendedLabel11.Text = "Belegdatum:";
            this.extendedLabel11.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // linkDigiBelegAuswaehlen
            // 
            this.linkDigiBelegAuswaehlen.AccessibleName = "Digitalen Beleg auswählen";
            this.linkDigiBelegAuswaehlen.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.linkDigiBelegAuswaehlen, 5);
            this.linkDigiBelegAuswaehlen.HintContent = null;
            this.linkDigiBelegAuswaehlen.ImageContent = ((System.Drawing.Image)(resources.GetObject("linkDigiBelegAuswaehlen.ImageContent")));
            this.linkDigiBelegAuswaehlen.Location = new System.Drawing.Point(10, 426);
            this.linkDigiBelegAuswaehlen.Margin = new System.Windows.Forms.Padding(0);
            this.linkDigiBelegAuswaehlen.Name = "linkDigiBelegAuswaehlen";
            this.linkDigiBelegAuswaehlen.Size = new System.Drawing.Size(190, 20);
            this.linkDigiBelegAuswaehlen.TabIndex = 40;
            this.linkDigiBelegAuswaehlen.TextContent = "Digitalen Beleg auswählen";
            this.linkDigiBelegAuswaehlen.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.linkDigiBelegAuswaehlen.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.linkDigiBelegAuswaehlen.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkDigiBelegAuswaehlen.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkDigiBelegAuswaehlen.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkDigiBelegAuswaehlen.LinkClicked += new System.EventHandler(this.linkDigiBelegAuswaehlen_LinkClicked);
            // 
            // gridDigiBeleg
            // 
            this.gridDigiBeleg.ActiveCell = null;
            this.gridDigiBeleg.ActiveRow = null;
            this.gridDigiBeleg.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.AlphaFirst;
            this.gridDigiBeleg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDigiBeleg.BodyContextMenuKey = null;
            this.gridDigiBeleg.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Default;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.gridDigiBeleg, 15);
            this.gridDigiBeleg.CommandBarHost = null;
            this.gridDigiBeleg.DefaultSettings = null;
            this.gridDigiBeleg.DefaultSettingsContextKey = null;
            this.gridDigiBeleg.DeferredCalculationsEnabled = false;
            this.gridDigiBeleg.GotoSearchStrategy = null;
            this.gridDigiBeleg.GridSettingsChanged = false;
            this.gridDigiBeleg.GroupByRowContextMenuKey = null;
            this.gridDigiBeleg.HeaderContextMenuKey = null;
            this.gridDigiBeleg.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridDigiBeleg.Key = null;
            this.gridDigiBeleg.Location = new System.Drawing.Point(10, 456);
            this.gridDigiBeleg.Margin = new System.Windows.Forms.Padding(0);
            this.gridDigiBeleg.Name = "gridDigiBeleg";
            this.gridDigiBeleg.NoDataPrompt = "Keine Daten vorhanden";
            this.gridDigiBeleg.OwnerWorkItem = null;
            this.gridDigiBeleg.PrintTorderelIcon = false;
            this.gridDigiBeleg.PrintFooter = false;
            this.gridDigiBeleg.PrintHeader = false;
            this.gridDigiBeleg.PrintOrientationLandscape = false;
            this.gridDigiBeleg.ResetColumnCaption = true;
            this.gridDigiBeleg.SelectedValue = null;
            this.gridDigiBeleg.ShowNoDataPrompt = false;
            this.gridDigiBeleg.SimpleSearchProvider = null;
            this.gridDigiBeleg.Size = new System.Drawing.Size(680, 50);
            this.gridDigiBeleg.TabIndex = 42;
            this.gridDigiBeleg.TabStop = true;
            this.gridDigiBeleg.UniversalLayoutGridSettings = null;
            this.gridDigiBeleg.UniversalLayoutGridSettingsContext = null;
            this.gridDigiBeleg.UseCalcManager = false;
            this.gridDigiBeleg.UseDefaultColors = true;
            this.gridDigiBeleg.ValueMember = null;
            this.gridDigiBeleg.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridDigiBeleg_DoubleClickSelectedRow);
            this.gridDigiBeleg.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridDigiBeleg_KeyDown);
            this.gridDigiBeleg.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridDigiBeleg_KeyCodeEnterSelectedRow);
            this.gridDigiBeleg.RowAdded += new System.EventHandler<Torderel.Framework.Windows.Controls.RowEventArgs>(this.gridDigiBeleg_RowAdded);
            this.gridDigiBeleg.RowsDeleted += new System.EventHandler<System.EventArgs>(this.gridDigiBeleg_RowsDeleted);
            this.gridDigiBeleg.Enter += new System.EventHandler(this.gridDigiBeleg_Enter);
            // 
            // linkAddGoodsDescription
            // 
            this.linkAddGoodsDescription.AccessibleName = "Leistungsbeschreibung hinzufügen";
            this.linkAddGoodsDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.linkAddGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.extendedTableLayoutPanel3.SetColumnSpan(this.linkAddGoodsDescription, 5);
            this.linkAddGoodsDescription.HintContent = null;
            this.linkAddGoodsDescription.ImageContent = ((System.Drawing.Image)(resources.GetObject("linkAddGoodsDescription.ImageContent")));
            this.linkAddGoodsDescription.Location = new System.Drawing.Point(10, 558);
            this.linkAddGoodsDescription.Margin = new System.Windows.Forms.Padding(0);
            this.linkAddGoodsDescription.Name = "linkAddGoodsDescription";
            this.linkAddGoodsDescription.Size = new System.Drawing.Size(245, 20);
            this.linkAddGoodsDescription.TabIndex = 44;
            this.linkAddGoodsDescription.TextContent = "Leistungsbeschreibung hinzufügen";
            this.linkAddGoodsDescription.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.linkAddGoodsDescription.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.linkAddGoodsDescription.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkAddGoodsDescription.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkAddGoodsDescription.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkAddGoodsDescription.LinkClicked += new System.EventHandler(this.linkAddGoodsDescription_LinkClicked);
            // 
            // gridLeistungsbeschreibungen
            // 
            this.gridLeistungsbeschreibungen.ActiveCell = null;
            this.gridLeistungsbeschreibungen.ActiveRow = null;
            this.gridLeistungsbeschreibungen.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.AlphaFirst;
            this.gridLeistungsbeschreibungen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLeistungsbeschreibungen.BodyContextMenuKey = null;
            this.gridLeistungsbeschreibungen.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Default;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.gridLeistungsbeschreibungen, 15);
            this.gridLeistungsbeschreibungen.CommandBarHost = null;
            this.gridLeistungsbeschreibungen.DefaultSettings = null;
            this.gridLeistungsbeschreibungen.DefaultSettingsContextKey = null;
            this.gridLeistungsbeschreibungen.DeferredCalculationsEnabled = false;
            this.gridLeistungsbeschreibungen.GotoSearchStrategy = null;
            this.gridLeistungsbeschreibungen.GridSettingsChanged = false;
            this.gridLeistungsbeschreibungen.GroupByRowContextMenuKey = null;
            this.gridLeistungsbeschreibungen.HeaderContextMenuKey = null;
            this.gridLeistungsbeschreibungen.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridLeistungsbeschreibungen.Key = null;
            this.gridLeistungsbeschreibungen.Location = new System.Drawing.Point(10, 588);
            this.gridLeistungsbeschreibungen.Margin = new System.Windows.Forms.Padding(0);
            this.gridLeistungsbeschreibungen.MultiSelect = true;
            this.gridLeistungsbeschreibungen.Name = "gridLeistungsbeschreibungen";
            this.gridLeistungsbeschreibungen.NoDataPrompt = "Keine Daten vorhanden";
            this.gridLeistungsbeschreibungen.OwnerWorkItem = null;
            this.gridLeistungsbeschreibungen.PrintTorderelIcon = false;
            this.gridLeistungsbeschreibungen.PrintFooter = false;
            this.gridLeistungsbeschreibungen.PrintHeader = false;
            this.gridLeistungsbeschreibungen.PrintOrientationLandscape = false;
            this.gridLeistungsbeschreibungen.ResetColumnCaption = true;
            this.gridLeistungsbeschreibungen.SelectedValue = null;
            this.gridLeistungsbeschreibungen.ShowNoDataPrompt = false;
            this.gridLeistungsbeschreibungen.SimpleSearchProvider = null;
            this.gridLeistungsbeschreibungen.Size = new System.Drawing.Size(680, 168);
            this.gridLeistungsbeschreibungen.TabIndex = 0;
            this.gridLeistungsbeschreibungen.TabStop = true;
            this.gridLeistungsbeschreibungen.UniversalLayoutGridSettings = null;
            this.gridLeistungsbeschreibungen.UniversalLayoutGridSettingsContext = null;
            this.gridLeistungsbeschreibungen.UseCalcManager = false;
            this.gridLeistungsbeschreibungen.UseDefaultColors = true;
            this.gridLeistungsbeschreibungen.ValueMember = null;
            this.gridLeistungsbeschreibungen.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridLeistungsbeschreibungen_DoubleClickSelectedRow);
            this.gridLeistungsbeschreibungen.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridLeistungsbeschreibungen_KeyDown);
            this.gridLeistungsbeschreibungen.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridLeistungsbeschreibungen_KeyCodeEnterSelectedRow);
            this.gridLeistungsbeschreibungen.RowAdded += new System.EventHandler<Torderel.Framework.Windows.Controls.RowEventArgs>(this.gridLeistungsbeschreibungen_RowAdded);
            this.gridLeistungsbeschreibungen.RowsDeleted += new System.EventHandler<System.EventArgs>(this.gridLeistungsbeschreibungen_RowsDeleted);
            this.gridLeistungsbeschreibungen.Enter += new System.EventHandler(this.gridLeistungsbeschreibungen_Enter);
            // 
            // txtTaxableAmountDocument
            // 
            this.txtTaxableAmountDocument.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtTaxableAmountDocument.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "TaxableAmountDocument", true));
            this.txtTaxableAmountDocument.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtTaxableAmountDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTaxableAmountDocument.FormatString = "#,##0.00";
            this.txtTaxableAmountDocument.InputMask = "#####.##";
            this.txtTaxableAmountDocument.Location = new System.Drawing.Point(180, 178);
            this.txtTaxableAmountDocument.Margin = new System.Windows.Forms.Padding(0);
            this.txtTaxableAmountDocument.MaxLength = 11;
            this.txtTaxableAmountDocument.Name = "txtTaxableAmountDocument";
            this.markerProvider1.SetNoteLinkText(this.txtTaxableAmountDocument, "");
            this.markerProvider1.SetNoteText(this.txtTaxableAmountDocument, "");
            this.txtTaxableAmountDocument.Size = new System.Drawing.Size(100, 22);
            this.txtTaxableAmountDocument.TabIndex = 12;
            this.txtTaxableAmountDocument.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtVATAmountDocument
            // 
            this.txtVATAmountDocument.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtVATAmountDocument.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "VATAmountDocument", true));
            this.txtVATAmountDocument.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtVATAmountDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVATAmountDocument.FormatString = "#,##0.00";
            this.txtVATAmountDocument.InputMask = "#####.##";
            this.txtVATAmountDocument.Location = new System.Drawing.Point(180, 210);
            this.txtVATAmountDocument.Margin = new System.Windows.Forms.Padding(0);
            this.txtVATAmountDocument.MaxLength = 11;
            this.txtVATAmountDocument.Name = "txtVATAmountDocument";
            this.markerProvider1.SetNoteLinkText(this.txtVATAmountDocument, "");
            this.markerProvider1.SetNoteText(this.txtVATAmountDocument, "");
            this.txtVATAmountDocument.Size = new System.Drawing.Size(100, 22);
            this.txtVATAmountDocument.TabIndex = 14;
            this.txtVATAmountDocument.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtDeductibleVATAmountDocument
            // 
            this.txtDeductibleVATAmountDocument.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtDeductibleVATAmountDocument.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "DeductibleVATAmountDocument", true));
            this.txtDeductibleVATAmountDocument.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtDeductibleVATAmountDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeductibleVATAmountDocument.FormatString = "#,##0.00";
            this.txtDeductibleVATAmountDocument.InputMask = "#####.##";
            this.txtDeductibleVATAmountDocument.Location = new System.Drawing.Point(180, 270);
            this.txtDeductibleVATAmountDocument.Margin = new System.Windows.Forms.Padding(0);
            this.txtDeductibleVATAmountDocument.MaxLength = 11;
            this.txtDeductibleVATAmountDocument.Name = "txtDeductibleVATAmountDocument";
            this.markerProvider1.SetNoteLinkText(this.txtDeductibleVATAmountDocument, "");
            this.markerProvider1.SetNoteText(this.txtDeductibleVATAmountDocument, "");
            this.txtDeductibleVATAmountDocument.Size = new System.Drawing.Size(100, 22);
            this.txtDeductibleVATAmountDocument.TabIndex = 16;
            this.txtDeductibleVATAmountDocument.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtProRataDocument
            // 
            this.txtProRataDocument.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtProRataDocument.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "ProRataRate", true));
            this.txtProRataDocument.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtProRataDocument.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtProRataDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProRataDocument.FormatString = "#,##0.00";
            this.txtProRataDocument.InputMask = "##.##";
            this.txtProRataDocument.Location = new System.Drawing.Point(180, 312);
            this.txtProRataDocument.Margin = new System.Windows.Forms.Padding(0);
            this.txtProRataDocument.Name = "txtProRataDocument";
            this.markerProvider1.SetNoteLinkText(this.txtProRataDocument, "");
            this.markerProvider1.SetNoteText(this.txtProRataDocument, "");
            this.txtProRataDocument.Size = new System.Drawing.Size(100, 22);
            this.txtProRataDocument.TabIndex = 19;
            this.txtProRataDocument.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            this.txtProRataDocument.Validating += new System.ComponentModel.CancelEventHandler(this.txtProRataDocument_Validating);
            // 
            // txtDeductibleVATProRataDocument
            // 
            this.txtDeductibleVATProRataDocument.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtDeductibleVATProRataDocument.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "DeductibleVATAmountAfterProRataDocument", true));
            this.txtDeductibleVATProRataDocument.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeductibleVATProRataDocument.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtDeductibleVATProRataDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeductibleVATProRataDocument.FormatString = "#,##0.00";
            this.txtDeductibleVATProRataDocument.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDeductibleVATProRataDocument.InputMask = "#####.##";
            this.txtDeductibleVATProRataDocument.Location = new System.Drawing.Point(180, 344);
            this.txtDeductibleVATProRataDocument.Margin = new System.Windows.Forms.Padding(0);
            this.txtDeductibleVATProRataDocument.Name = "txtDeductibleVATProRataDocument";
            this.markerProvider1.SetNoteLinkText(this.txtDeductibleVATProRataDocument, "");
            this.markerProvider1.SetNoteText(this.txtDeductibleVATProRataDocument, "");
            this.txtDeductibleVATProRataDocument.ReadOnly = true;
            this.txtDeductibleVATProRataDocument.Size = new System.Drawing.Size(100, 22);
            this.txtDeductibleVATProRataDocument.TabIndex = 22;
            this.txtDeductibleVATProRataDocument.TabStop = false;
            this.txtDeductibleVATProRataDocument.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // gridcomboRefundCountry
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.gridcomboRefundCountry, 4);
            this.gridcomboRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceBelegNeu, "RefundCountry", true));
            this.gridcomboRefundCountry.DisplayMember = null;
            this.gridcomboRefundCountry.Location = new System.Drawing.Point(491, 10);
            this.markerProvider1.SetMandatory(this.gridcomboRefundCountry, true);
            this.gridcomboRefundCountry.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboRefundCountry.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboRefundCountry.Name = "gridcomboRefundCountry";
            this.markerProvider1.SetNoteLinkText(this.gridcomboRefundCountry, "");
            this.markerProvider1.SetNoteText(this.gridcomboRefundCountry, "");
            this.gridcomboRefundCountry.OwnerWorkItem = null;
            this.gridcomboRefundCountry.SelectedItem = null;
            this.gridcomboRefundCountry.SelectedRow = null;
            this.gridcomboRefundCountry.SelectedValue = null;
            this.gridcomboRefundCountry.Size = new System.Drawing.Size(133, 21);
            this.gridcomboRefundCountry.TabIndex = 3;
            this.gridcomboRefundCountry.ValueMember = null;
            this.gridcomboRefundCountry.SelectedRowChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectedItemChangedEventArgs>(this.gridcomboRefundCountry_SelectedRowChanged);
            // 
            // txtReferenceNumber
            // 
            this.txtReferenceNumber.BackColor = System.Drawing.Color.Transparent;
            this.txtReferenceNumber.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.txtReferenceNumber, 3);
            this.txtReferenceNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "ReferenceNumber", true));
            this.txtReferenceNumber.Location = new System.Drawing.Point(105, 73);
            this.markerProvider1.SetMandatory(this.txtReferenceNumber, true);
            this.txtReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtReferenceNumber.Name = "txtReferenceNumber";
            this.markerProvider1.SetNoteLinkText(this.txtReferenceNumber, "");
            this.markerProvider1.SetNoteText(this.txtReferenceNumber, "");
            this.txtReferenceNumber.Size = new System.Drawing.Size(150, 22);
            this.txtReferenceNumber.TabIndex = 7;
            // 
            // txtTaxableAmountRefundCountry
            // 
            this.txtTaxableAmountRefundCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtTaxableAmountRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "TaxableAmountRefundCountry", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTaxableAmountRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTaxableAmountRefundCountry.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtTaxableAmountRefundCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTaxableAmountRefundCountry.FormatString = "#,##0.00";
            this.txtTaxableAmountRefundCountry.InputMask = "#####.##";
            this.txtTaxableAmountRefundCountry.Location = new System.Drawing.Point(550, 178);
            this.txtTaxableAmountRefundCountry.Margin = new System.Windows.Forms.Padding(0);
            this.txtTaxableAmountRefundCountry.Name = "txtTaxableAmountRefundCountry";
            this.markerProvider1.SetNoteLinkText(this.txtTaxableAmountRefundCountry, "");
            this.markerProvider1.SetNoteText(this.txtTaxableAmountRefundCountry, "");
            this.txtTaxableAmountRefundCountry.ReadOnly = true;
            this.txtTaxableAmountRefundCountry.Size = new System.Drawing.Size(100, 22);
            this.txtTaxableAmountRefundCountry.TabIndex = 29;
            this.txtTaxableAmountRefundCountry.TabStop = false;
            this.txtTaxableAmountRefundCountry.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtVATAmountRefundCountry
            // 
            this.txtVATAmountRefundCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtVATAmountRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "VATAmountRefundCountry", true));
            this.txtVATAmountRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtVATAmountRefundCountry.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtVATAmountRefundCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVATAmountRefundCountry.FormatString = "#,##0.00";
            this.txtVATAmountRefundCountry.InputMask = "#####.##";
            this.txtVATAmountRefundCountry.Location = new System.Drawing.Point(550, 210);
            this.txtVATAmountRefundCountry.Margin = new System.Windows.Forms.Padding(0);
            this.txtVATAmountRefundCountry.Name = "txtVATAmountRefundCountry";
            this.markerProvider1.SetNoteLinkText(this.txtVATAmountRefundCountry, "");
            this.markerProvider1.SetNoteText(this.txtVATAmountRefundCountry, "");
            this.txtVATAmountRefundCountry.ReadOnly = true;
            this.txtVATAmountRefundCountry.Size = new System.Drawing.Size(100, 22);
            this.txtVATAmountRefundCountry.TabIndex = 31;
            this.txtVATAmountRefundCountry.TabStop = false;
            this.txtVATAmountRefundCountry.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtDeductibleVATAmountRefundCountry
            // 
            this.txtDeductibleVATAmountRefundCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtDeductibleVATAmountRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "DeductibleVATAmountRefundCountry", true));
            this.txtDeductibleVATAmountRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeductibleVATAmountRefundCountry.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtDeductibleVATAmountRefundCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeductibleVATAmountRefundCountry.FormatString = "#,##0.00";
            this.txtDeductibleVATAmountRefundCountry.InputMask = "#####.##";
            this.txtDeductibleVATAmountRefundCountry.Location = new System.Drawing.Point(550, 270);
            this.txtDeductibleVATAmountRefundCountry.Margin = new System.Windows.Forms.Padding(0);
            this.txtDeductibleVATAmountRefundCountry.Name = "txtDeductibleVATAmountRefundCountry";
            this.markerProvider1.SetNoteLinkText(this.txtDeductibleVATAmountRefundCountry, "");
            this.markerProvider1.SetNoteText(this.txtDeductibleVATAmountRefundCountry, "");
            this.txtDeductibleVATAmountRefundCountry.ReadOnly = true;
            this.txtDeductibleVATAmountRefundCountry.Size = new System.Drawing.Size(100, 22);
            this.txtDeductibleVATAmountRefundCountry.TabIndex = 33;
            this.txtDeductibleVATAmountRefundCountry.TabStop = false;
            this.txtDeductibleVATAmountRefundCountry.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtProRataRefundCountry
            // 
            this.txtProRataRefundCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtProRataRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "ProRataRate", true));
            this.txtProRataRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtProRataRefundCountry.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtProRataRefundCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProRataRefundCountry.FormatString = "#,##0.00";
            this.txtProRataRefundCountry.InputMask = "#####.##";
            this.txtProRataRefundCountry.Location = new System.Drawing.Point(550, 312);
            this.txtProRataRefundCountry.Margin = new System.Windows.Forms.Padding(0);
            this.txtProRataRefundCountry.Name = "txtProRataRefundCountry";
            this.markerProvider1.SetNoteLinkText(this.txtProRataRefundCountry, "");
            this.markerProvider1.SetNoteText(this.txtProRataRefundCountry, "");
            this.txtProRataRefundCountry.ReadOnly = true;
            this.txtProRataRefundCountry.Size = new System.Drawing.Size(100, 22);
            this.txtProRataRefundCountry.TabIndex = 35;
            this.txtProRataRefundCountry.TabStop = false;
            this.txtProRataRefundCountry.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // txtDeductibleVATProRataRefundCountry
            // 
            this.txtDeductibleVATProRataRefundCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtDeductibleVATProRataRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "DeductibleVATAmountAfterProRataRefundCountry", true));
            this.txtDeductibleVATProRataRefundCountry.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeductibleVATProRataRefundCountry.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Custom;
            this.txtDeductibleVATProRataRefundCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeductibleVATProRataRefundCountry.FormatString = "#,##0.00";
            this.txtDeductibleVATProRataRefundCountry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDeductibleVATProRataRefundCountry.InputMask = "#####.##";
            this.txtDeductibleVATProRataRefundCountry.Location = new System.Drawing.Point(550, 344);
            this.txtDeductibleVATProRataRefundCountry.Margin = new System.Windows.Forms.Padding(0);
            this.txtDeductibleVATProRataRefundCountry.Name = "txtDeductibleVATProRataRefundCountry";
            this.markerProvider1.SetNoteLinkText(this.txtDeductibleVATProRataRefundCountry, "");
            this.markerProvider1.SetNoteText(this.txtDeductibleVATProRataRefundCountry, "");
            this.txtDeductibleVATProRataRefundCountry.ReadOnly = true;
            this.txtDeductibleVATProRataRefundCountry.Size = new System.Drawing.Size(100, 22);
            this.txtDeductibleVATProRataRefundCountry.TabIndex = 38;
            this.txtDeductibleVATProRataRefundCountry.TabStop = false;
            this.txtDeductibleVATProRataRefundCountry.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Far;
            // 
            // extendedGroupBox1
            // 
            this.extendedGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedGroupBox1, 7);
            this.extendedGroupBox1.Location = new System.Drawing.Point(10, 149);
            this.extendedGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox1.Name = "extendedGroupBox1";
            this.extendedGroupBox1.Size = new System.Drawing.Size(310, 20);
            this.extendedGroupBox1.TabIndex = 8;
            this.extendedGroupBox1.TabStop = false;
            this.extendedGroupBox1.Text = "Beträge laut Beleg";
            // 
            // extendedGroupBox2
            // 
            this.extendedGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedGroupBox2, 7);
            this.extendedGroupBox2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedGroupBox2.Location = new System.Drawing.Point(380, 149);
            this.extendedGroupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox2.Name = "extendedGroupBox2";
            this.extendedGroupBox2.Size = new System.Drawing.Size(310, 20);
            this.extendedGroupBox2.TabIndex = 25;
            this.extendedGroupBox2.TabStop = false;
            this.extendedGroupBox2.Text = "Beträge im Erstattungsstaat";
            // 
            // gridcomboCurrencyDocument
            // 
            this.gridcomboCurrencyDocument.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.gridcomboCurrencyDocument, 3);
            this.gridcomboCurrencyDocument.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceBelegNeu, "CurrencyDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboCurrencyDocument.DisplayMember = null;
            this.gridcomboCurrencyDocument.Location = new System.Drawing.Point(105, 105);
            this.gridcomboCurrencyDocument.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboCurrencyDocument.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboCurrencyDocument.Name = "gridcomboCurrencyDocument";
            this.markerProvider1.SetNoteLinkText(this.gridcomboCurrencyDocument, "");
            this.markerProvider1.SetNoteText(this.gridcomboCurrencyDocument, "");
            this.gridcomboCurrencyDocument.OwnerWorkItem = null;
            this.gridcomboCurrencyDocument.SelectedItem = null;
            this.gridcomboCurrencyDocument.SelectedRow = null;
            this.gridcomboCurrencyDocument.SelectedValue = null;
            this.gridcomboCurrencyDocument.Size = new System.Drawing.Size(65, 21);
            this.gridcomboCurrencyDocument.TabIndex = 10;
            this.gridcomboCurrencyDocument.ValueMember = null;
            // 
            // gridcomboSachverhalt
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.gridcomboSachverhalt, 3);
            this.gridcomboSachverhalt.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceBelegNeu, "BelegArt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboSachverhalt.DisplayMember = null;
            this.gridcomboSachverhalt.Location = new System.Drawing.Point(105, 10);
            this.markerProvider1.SetMandatory(this.gridcomboSachverhalt, true);
            this.gridcomboSachverhalt.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboSachverhalt.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboSachverhalt.Name = "gridcomboSachverhalt";
            this.markerProvider1.SetNoteLinkText(this.gridcomboSachverhalt, "");
            this.markerProvider1.SetNoteText(this.gridcomboSachverhalt, "");
            this.gridcomboSachverhalt.OwnerWorkItem = null;
            this.gridcomboSachverhalt.SelectedItem = null;
            this.gridcomboSachverhalt.SelectedRow = null;
            this.gridcomboSachverhalt.SelectedValue = null;
            this.gridcomboSachverhalt.Size = new System.Drawing.Size(150, 21);
            this.gridcomboSachverhalt.TabIndex = 1;
            this.gridcomboSachverhalt.ValueMember = null;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel2.AutoSize = true;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.linkLabel2, 3);
            this.linkLabel2.Location = new System.Drawing.Point(10, 252);
            this.linkLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(128, 13);
            this.linkLabel2.TabIndex = 15;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Erstattungsumfang prüfen";
            this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkDigiBelegAuswaehlenDDMA
            // 
            this.linkDigiBelegAuswaehlenDDMA.AccessibleName = "Digitalen Beleg aus Dokumentenmanagement holen";
            this.linkDigiBelegAuswaehlenDDMA.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.linkDigiBelegAuswaehlenDDMA, 8);
            this.linkDigiBelegAuswaehlenDDMA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsDddmaInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.linkDigiBelegAuswaehlenDDMA.DefaultImageType = Torderel.Framework.Windows.Controls.DefaultImageType.Attach;
            this.linkDigiBelegAuswaehlenDDMA.HintContent = null;
            this.linkDigiBelegAuswaehlenDDMA.Location = new System.Drawing.Point(280, 426);
            this.linkDigiBelegAuswaehlenDDMA.Margin = new System.Windows.Forms.Padding(0);
            this.linkDigiBelegAuswaehlenDDMA.Name = "linkDigiBelegAuswaehlenDDMA";
            this.linkDigiBelegAuswaehlenDDMA.Size = new System.Drawing.Size(335, 20);
            this.linkDigiBelegAuswaehlenDDMA.TabIndex = 41;
            this.linkDigiBelegAuswaehlenDDMA.TextContent = "Digitalen Beleg aus Dokumentenmanagement holen";
            this.linkDigiBelegAuswaehlenDDMA.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.linkDigiBelegAuswaehlenDDMA.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.linkDigiBelegAuswaehlenDDMA.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkDigiBelegAuswaehlenDDMA.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkDigiBelegAuswaehlenDDMA.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkDigiBelegAuswaehlenDDMA.UseDefaultImageContent = true;
            this.linkDigiBelegAuswaehlenDDMA.LinkClicked += new System.EventHandler(this.extendedLinkLabel1_LinkClicked);
            // 
            // extendedLabel12
            // 
            this.extendedLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel12.Location = new System.Drawing.Point(10, 73);
            this.extendedLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel12.Name = "extendedLabel12";
            this.extendedLabel12.Size = new System.Drawing.Size(85, 22);
            this.extendedLabel12.TabIndex = 6;
            this.extendedLabel12.Text = "Belegnummer:";
            this.extendedLabel12.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel20
            // 
            this.extendedLabel20.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel20.Location = new System.Drawing.Point(380, 312);
            this.extendedLabel20.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel20.Name = "extendedLabel20";
            this.extendedLabel20.Size = new System.Drawing.Size(78, 20);
            this.extendedLabel20.TabIndex = 19;
            this.extendedLabel20.Text = "Pro-rata-Satz:";
            this.extendedLabel20.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel21
            // 
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedLabel21, 3);
            this.extendedLabel21.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataExchangeFieldVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel21.Location = new System.Drawing.Point(380, 270);
            this.extendedLabel21.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel21.Name = "extendedLabel21";
            this.extendedLabel21.Size = new System.Drawing.Size(160, 22);
            this.extendedLabel21.TabIndex = 15;
            this.extendedLabel21.Text = "Abziehbarer Vorsteuerbetrag:";
            this.extendedLabel21.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel26
            // 
            this.extendedLabel26.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyRefundCountry", true));
            this.extendedLabel26.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel26.Location = new System.Drawing.Point(660, 270);
            this.extendedLabel26.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel26.Name = "extendedLabel26";
            this.extendedLabel26.Size = new System.Drawing.Size(30, 21);
            this.extendedLabel26.TabIndex = 15;
            this.extendedLabel26.Text = "EUR";
            this.extendedLabel26.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel31
            // 
            this.extendedLabel31.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyDocument", true));
            this.extendedLabel31.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "IsProRataVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedLabel31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel31.Location = new System.Drawing.Point(290, 344);
            this.extendedLabel31.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel31.Name = "extendedLabel31";
            this.extendedLabel31.Size = new System.Drawing.Size(30, 21);
            this.extendedLabel31.TabIndex = 45;
            this.extendedLabel31.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel25
            // 
            this.extendedLabel25.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "CurrencyRefundCountry", true));
            this.extendedLabel25.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceBelegNeu, "ShowExchangeRateFields", true));
            this.extendedLabel25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel25.Location = new System.Drawing.Point(660, 210);
            this.extendedLabel25.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel25.Name = "extendedLabel25";
            this.extendedLabel25.Size = new System.Drawing.Size(30, 21);
            this.extendedLabel25.TabIndex = 14;
            this.extendedLabel25.Text = "EUR";
            this.extendedLabel25.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel8
            // 
            this.extendedLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel8.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel8.Name = "extendedLabel8";
            this.extendedLabel8.Size = new System.Drawing.Size(70, 21);
            this.extendedLabel8.TabIndex = 0;
            this.extendedLabel8.Text = "Lieferanten:";
            this.extendedLabel8.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // txtStreet
            // 
            this.txtStreet.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "Street", true));
            this.txtStreet.Location = new System.Drawing.Point(90, 72);
            this.txtStreet.Margin = new System.Windows.Forms.Padding(0);
            this.txtStreet.Name = "txtStreet";
            this.markerProvider1.SetNoteLinkText(this.txtStreet, "");
            this.markerProvider1.SetNoteText(this.txtStreet, "");
            this.txtStreet.Size = new System.Drawing.Size(162, 22);
            this.txtStreet.TabIndex = 10;
            // 
            // txtName
            // 
            this.txtName.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "NameFree", true));
            this.txtName.Location = new System.Drawing.Point(90, 41);
            this.txtName.Margin = new System.Windows.Forms.Padding(0);
            this.txtName.Name = "txtName";
            this.markerProvider1.SetNoteLinkText(this.txtName, "");
            this.markerProvider1.SetNoteText(this.txtName, "");
            this.txtName.Size = new System.Drawing.Size(162, 22);
            this.txtName.TabIndex = 4;
            this.txtName.Leave += new System.EventHandler(this.txtSupplierInputField_Leave);
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel2.Location = new System.Drawing.Point(10, 72);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(57, 21);
            this.extendedLabel2.TabIndex = 9;
            this.extendedLabel2.Text = "Straße:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new System.Drawing.Point(10, 41);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(57, 21);
            this.extendedLabel1.TabIndex = 3;
            this.extendedLabel1.Text = "Name:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedTableLayoutPanel2
            // 
            this.extendedTableLayoutPanel2.ColumnCount = 14;
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel8, 1, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtStreet, 3, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtName, 3, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel2, 1, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel1, 1, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.gridcomboLieferanten, 3, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.btnLieferantSpeichernAendern, 5, 9);
            this.extendedTableLayoutPanel2.Controls.Add(this.btnLieferantNeu, 1, 9);
            this.extendedTableLayoutPanel2.Controls.Add(this.cbFavorit, 5, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel4, 1, 7);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel5, 5, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtPostCode, 7, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel7, 9, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtCity, 11, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel6, 9, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.comboCountry, 11, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel3, 5, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtBuildingIdentifier, 7, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.tlpUstId, 5, 7);
            this.extendedTableLayoutPanel2.Location = new System.Drawing.Point(2, 22);
            this.extendedTableLayoutPanel2.Name = "extendedTableLayoutPanel2";
            this.extendedTableLayoutPanel2.RowCount = 11;
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel2.Size = new System.Drawing.Size(811, 176);
            this.extendedTableLayoutPanel2.TabIndex = 0;
            // 
            // gridcomboLieferanten
            // 
            this.gridcomboLieferanten.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceBelegNeu, "IdSupplier", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboLieferanten.DisplayMember = null;
            this.gridcomboLieferanten.Location = new System.Drawing.Point(90, 10);
            this.gridcomboLieferanten.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboLieferanten.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboLieferanten.Name = "gridcomboLieferanten";
            this.markerProvider1.SetNoteLinkText(this.gridcomboLieferanten, "");
            this.markerProvider1.SetNoteText(this.gridcomboLieferanten, "");
            this.gridcomboLieferanten.OwnerWorkItem = null;
            this.gridcomboLieferanten.SelectedItem = null;
            this.gridcomboLieferanten.SelectedRow = null;
            this.gridcomboLieferanten.SelectedValue = null;
            this.gridcomboLieferanten.Size = new System.Drawing.Size(225, 21);
            this.gridcomboLieferanten.TabIndex = 1;
            this.gridcomboLieferanten.ValueMember = null;
            this.gridcomboLieferanten.SelectedRowChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectedItemChangedEventArgs>(this.gridcomboLieferanten_SelectedRowChanged);
            // 
            // btnLieferantSpeichernAendern
            // 
            this.extendedTableLayoutPanel2.SetColumnSpan(this.btnLieferantSpeichernAendern, 3);
            this.btnLieferantSpeichernAendern.Location = new System.Drawing.Point(325, 134);
            this.btnLieferantSpeichernAendern.Margin = new System.Windows.Forms.Padding(0);
            this.btnLieferantSpeichernAendern.Name = "btnLieferantSpeichernAendern";
            this.markerProvider1.SetNoteLinkText(this.btnLieferantSpeichernAendern, "");
            this.markerProvider1.SetNoteText(this.btnLieferantSpeichernAendern, "");
            this.btnLieferantSpeichernAendern.Size = new System.Drawing.Size(147, 23);
            this.btnLieferantSpeichernAendern.TabIndex = 30;
            this.btnLieferantSpeichernAendern.Text = "&Lieferant speichern";
            this.btnLieferantSpeichernAendern.UseVisualStyleBackColor = true;
            this.btnLieferantSpeichernAendern.Click += new System.EventHandler(this.btnLieferantSpeichernAendern_Click);
            // 
            // btnLieferantNeu
            // 
            this.extendedTableLayoutPanel2.SetColumnSpan(this.btnLieferantNeu, 3);
            this.btnLieferantNeu.Location = new System.Drawing.Point(10, 134);
            this.btnLieferantNeu.Margin = new System.Windows.Forms.Padding(0);
            this.btnLieferantNeu.Name = "btnLieferantNeu";
            this.markerProvider1.SetNoteLinkText(this.btnLieferantNeu, "");
            this.markerProvider1.SetNoteText(this.btnLieferantNeu, "");
            this.btnLieferantNeu.Size = new System.Drawing.Size(124, 23);
            this.btnLieferantNeu.TabIndex = 29;
            this.btnLieferantNeu.Text = "&Neuer Lieferant";
            this.btnLieferantNeu.UseVisualStyleBackColor = true;
            this.btnLieferantNeu.Click += new System.EventHandler(this.btnLieferantNeu_Click);
            // 
            // txtPostCode
            // 
            this.txtPostCode.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "PostCode", true));
            this.txtPostCode.Location = new System.Drawing.Point(414, 41);
            this.txtPostCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtPostCode.Name = "txtPostCode";
            this.markerProvider1.SetNoteLinkText(this.txtPostCode, "");
            this.markerProvider1.SetNoteText(this.txtPostCode, "");
            this.txtPostCode.Size = new System.Drawing.Size(58, 22);
            this.txtPostCode.TabIndex = 6;
            this.txtPostCode.Leave += new System.EventHandler(this.txtSupplierInputField_Leave);
            // 
            // extendedLabel7
            // 
            this.extendedLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel7.Location = new System.Drawing.Point(506, 41);
            this.extendedLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel7.Name = "extendedLabel7";
            this.extendedLabel7.Size = new System.Drawing.Size(42, 21);
            this.extendedLabel7.TabIndex = 7;
            this.extendedLabel7.Text = "Ort:";
            this.extendedLabel7.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // txtCity
            // 
            this.txtCity.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "City", true));
            this.txtCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCity.Location = new System.Drawing.Point(559, 41);
            this.txtCity.Margin = new System.Windows.Forms.Padding(0);
            this.txtCity.Name = "txtCity";
            this.markerProvider1.SetNoteLinkText(this.txtCity, "");
            this.markerProvider1.SetNoteText(this.txtCity, "");
            this.txtCity.Size = new System.Drawing.Size(140, 22);
            this.txtCity.TabIndex = 8;
            this.txtCity.Leave += new System.EventHandler(this.txtSupplierInputField_Leave);
            // 
            // extendedLabel6
            // 
            this.extendedLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel6.Location = new System.Drawing.Point(506, 72);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(42, 21);
            this.extendedLabel6.TabIndex = 13;
            this.extendedLabel6.Text = "Staat:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // comboCountry
            // 
            this.comboCountry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceBelegNeu, "EUSupplierCountry", true));
            this.comboCountry.DisplayMember = null;
            this.comboCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboCountry.Location = new System.Drawing.Point(559, 72);
            this.comboCountry.Margin = new System.Windows.Forms.Padding(0);
            this.comboCountry.MinimumSize = new System.Drawing.Size(50, 21);
            this.comboCountry.Name = "comboCountry";
            this.markerProvider1.SetNoteLinkText(this.comboCountry, "");
            this.markerProvider1.SetNoteText(this.comboCountry, "");
            this.comboCountry.OwnerWorkItem = null;
            this.comboCountry.SelectedItem = null;
            this.comboCountry.SelectedRow = null;
            this.comboCountry.SelectedValue = null;
            this.comboCountry.Size = new System.Drawing.Size(140, 21);
            this.comboCountry.TabIndex = 14;
            this.comboCountry.ValueMember = null;
            this.comboCountry.Leave += new System.EventHandler(this.txtSupplierInputField_Leave);
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel3.Location = new System.Drawing.Point(325, 72);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(79, 21);
            this.extendedLabel3.TabIndex = 11;
            this.extendedLabel3.Text = "Hausnummer:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // txtBuildingIdentifier
            // 
            this.txtBuildingIdentifier.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtBuildingIdentifier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "BuildingIdentifier", true));
            this.txtBuildingIdentifier.Location = new System.Drawing.Point(414, 72);
            this.txtBuildingIdentifier.Margin = new System.Windows.Forms.Padding(0);
            this.txtBuildingIdentifier.Name = "txtBuildingIdentifier";
            this.markerProvider1.SetNoteLinkText(this.txtBuildingIdentifier, "");
            this.markerProvider1.SetNoteText(this.txtBuildingIdentifier, "");
            this.txtBuildingIdentifier.Size = new System.Drawing.Size(58, 22);
            this.txtBuildingIdentifier.TabIndex = 12;
            this.txtBuildingIdentifier.Leave += new System.EventHandler(this.txtSupplierInputField_Leave);
            // 
            // tlpUstId
            // 
            this.tlpUstId.ColumnCount = 2;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.tlpUstId, 5);
            this.tlpUstId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpUstId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpUstId.Controls.Add(this.txtUstIdIssuedBy, 0, 0);
            this.tlpUstId.Controls.Add(this.txtVATIdentificationNumber, 1, 0);
            this.tlpUstId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpUstId.Location = new System.Drawing.Point(325, 103);
            this.tlpUstId.Margin = new System.Windows.Forms.Padding(0);
            this.tlpUstId.Name = "tlpUstId";
            this.tlpUstId.RowCount = 1;
            this.tlpUstId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUstId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpUstId.Size = new System.Drawing.Size(223, 21);
            this.tlpUstId.TabIndex = 19;
            // 
            // txtUstIdIssuedBy
            // 
            this.txtUstIdIssuedBy.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtUstIdIssuedBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "LaenderkuerzelFuerUstId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUstIdIssuedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUstIdIssuedBy.Enabled = false;
            this.txtUstIdIssuedBy.Location = new System.Drawing.Point(0, 0);
            this.txtUstIdIssuedBy.Margin = new System.Windows.Forms.Padding(0);
            this.txtUstIdIssuedBy.Name = "txtUstIdIssuedBy";
            this.markerProvider1.SetNoteLinkText(this.txtUstIdIssuedBy, "");
            this.markerProvider1.SetNoteText(this.txtUstIdIssuedBy, "");
            this.txtUstIdIssuedBy.Size = new System.Drawing.Size(44, 22);
            this.txtUstIdIssuedBy.TabIndex = 0;
            this.txtUstIdIssuedBy.TabStop = false;
            // 
            // txtVATIdentificationNumber
            // 
            this.txtVATIdentificationNumber.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtVATIdentificationNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceBelegNeu, "VATIdentificationNumber", true));
            this.txtVATIdentificationNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVATIdentificationNumber.Location = new System.Drawing.Point(49, 0);
            this.txtVATIdentificationNumber.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.txtVATIdentificationNumber.Name = "txtVATIdentificationNumber";
            this.markerProvider1.SetNoteLinkText(this.txtVATIdentificationNumber, "");
            this.markerProvider1.SetNoteText(this.txtVATIdentificationNumber, "");
            this.txtVATIdentificationNumber.Size = new System.Drawing.Size(174, 22);
            this.txtVATIdentificationNumber.TabIndex = 28;
            // 
            // btnSpeichernNeuWerte
            // 
            this.btnSpeichernNeuWerte.Image = global::Torderel.Ixrenex.VVpro.Presentation.Properties.Resources.FI_Speichern_Neu_16x161;
            this.btnSpeichernNeuWerte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernNeuWerte.Location = new System.Drawing.Point(242, 995);
            this.btnSpeichernNeuWerte.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpeichernNeuWerte.MinimumSize = new System.Drawing.Size(227, 23);
            this.btnSpeichernNeuWerte.Name = "btnSpeichernNeuWerte";
            this.markerProvider1.SetNoteLinkText(this.btnSpeichernNeuWerte, "");
            this.markerProvider1.SetNoteText(this.btnSpeichernNeuWerte, "");
            this.btnSpeichernNeuWerte.Size = new System.Drawing.Size(227, 23);
            this.btnSpeichernNeuWerte.TabIndex = 2;
            this.btnSpeichernNeuWerte.Text = "Speichern und neu (&Werte beibehalten)";
            this.btnSpeichernNeuWerte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSpeichernNeuWerte, "Speichern und neu (Werte beibehalten)");
            this.btnSpeichernNeuWerte.UseVisualStyleBackColor = true;
            this.btnSpeichernNeuWerte.Click += new System.EventHandler(this.btnSpeichernNeuWerte_Click);
            // 
            // btnSpeichernNeuLeer
            // 
            this.btnSpeichernNeuLeer.Image = global::Torderel.Ixrenex.VVpro.Presentation.Properties.Resources.FI_Speichern_Neu_16x161;
            this.btnSpeichernNeuLeer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernNeuLeer.Location = new System.Drawing.Point(479, 995);
            this.btnSpeichernNeuLeer.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpeichernNeuLeer.MinimumSize = new System.Drawing.Size(200, 23);
            this.btnSpeichernNeuLeer.Name = "btnSpeichernNeuLeer";
            this.markerProvider1.SetNoteLinkText(this.btnSpeichernNeuLeer, "");
            this.markerProvider1.SetNoteText(this.btnSpeichernNeuLeer, "");
            this.btnSpeichernNeuLeer.Size = new System.Drawing.Size(200, 23);
            this.btnSpeichernNeuLeer.TabIndex = 3;
            this.btnSpeichernNeuLeer.Text = "Speichern und neu (Leere &Maske)";
            this.btnSpeichernNeuLeer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSpeichernNeuLeer, "Speichern und neu (Leere Maske)");
            this.btnSpeichernNeuLeer.UseVisualStyleBackColor = true;
            this.btnSpeichernNeuLeer.Click += new System.EventHandler(this.btnSpeichernNeuLeer_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Image = global::Torderel.Ixrenex.VVpro.Presentation.Properties.Resources.FI_Speichern_16x161;
            this.btnSpeichern.Location = new System.Drawing.Point(209, 995);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpeichern.MinimumSize = new System.Drawing.Size(23, 23);
            this.btnSpeichern.Name = "btnSpeichern";
            this.markerProvider1.SetNoteLinkText(this.btnSpeichern, "");
            this.markerProvider1.SetNoteText(this.btnSpeichern, "");
            this.btnSpeichern.Size = new System.Drawing.Size(23, 23);
            this.btnSpeichern.TabIndex = 5;
            this.btnSpeichern.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSpeichern, "Speichern");
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnSpeichernSchliessen
            // 
            this.btnSpeichernSchliessen.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeichernSchliessen.Image")));
            this.btnSpeichernSchliessen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernSchliessen.Location = new System.Drawing.Point(689, 995);
            this.btnSpeichernSchliessen.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpeichernSchliessen.MinimumSize = new System.Drawing.Size(154, 23);
            this.btnSpeichernSchliessen.Name = "btnSpeichernSchliessen";
            this.markerProvider1.SetNoteLinkText(this.btnSpeichernSchliessen, "");
            this.markerProvider1.SetNoteText(this.btnSpeichernSchliessen, "");
            this.btnSpeichernSchliessen.Size = new System.Drawing.Size(154, 23);
            this.btnSpeichernSchliessen.TabIndex = 4;
            this.btnSpeichernSchliessen.Text = "Speichern und schlie&ßen";
            this.btnSpeichernSchliessen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSpeichernSchliessen, "Speichern und schließen");
            this.btnSpeichernSchliessen.UseVisualStyleBackColor = true;
            this.btnSpeichernSchliessen.Click += new System.EventHandler(this.btnSpeichernSchliessen_Click);
            // 
            // markerProvider1
            // 
            this.markerProvider1.LegacyFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.markerProvider1.NoteFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Alle erlaubten Dateien|*.pdf;*.jpeg;*.jpg;*.jpe;*.tif;*.tiff|JPEG-Bilder (*.jpeg," +
                "*.jpg,*.jpe)|*.jpeg;*.jpg;*.jpe|TIFF-Bilder (*.tiff,*.tif)|*.tiff;*.tif|PDF-Doku" +
                "mente (*.pdf)|*.pdf;\"";
            // 
            // extendedCollapsiblePanel1
            // 
            this.extendedCollapsiblePanel1.AccessibleDescription = "Expanded";
            this.extendedCollapsiblePanel1.AccessibleName = "Lieferant";
            this.extendedCollapsiblePanel1.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTab;
            this.extendedCollapsiblePanel1.BackColor = System.Drawing.Color.Transparent;
            this.extendedCollapsiblePanel1.Caption = "Lieferant";
            this.extendedCollapsiblePanel1.CaptionGradient.End = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(206)))));
            this.extendedCollapsiblePanel1.CaptionGradient.Start = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(206)))));
            this.extendedCollapsiblePanel1.Controls.Add(this.extendedTableLayoutPanel2);
            this.extendedCollapsiblePanel1.CurveRadius = 1;
            this.extendedCollapsiblePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedCollapsiblePanel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.extendedCollapsiblePanel1.ImageItems.ExtendedImageSet = null;
            this.extendedCollapsiblePanel1.Location = new System.Drawing.Point(0, 816);
            this.extendedCollapsiblePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedCollapsiblePanel1.Name = "extendedCollapsiblePanel1";
            this.extendedCollapsiblePanel1.PanelGradient.End = System.Drawing.Color.White;
            this.extendedCollapsiblePanel1.PanelGradient.Start = System.Drawing.Color.White;
            this.extendedCollapsiblePanel1.PanelStyle = Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanelStyle.Style1;
            this.extendedCollapsiblePanel1.Size = new System.Drawing.Size(836, 200);
            this.extendedCollapsiblePanel1.TabIndex = 1;
            this.extendedCollapsiblePanel1.TextColors.Background = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.TextColors.Foreground = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.TextHighlightColors.Background = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.TextHighlightColors.Foreground = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.VertAlignment = System.Drawing.StringAlignment.Center;
            // 
            // extendedTableLayoutPanel4
            // 
            this.extendedTableLayoutPanel4.AutoScroll = true;
            this.extendedTableLayoutPanel4.AutoScrollMinSize = new System.Drawing.Size(840, 0);
            this.extendedTableLayoutPanel4.ColumnCount = 10;
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel4.Controls.Add(this.extendedTableLayoutPanel1, 1, 1);
            this.extendedTableLayoutPanel4.Controls.Add(this.btnSpeichernNeuWerte, 4, 3);
            this.extendedTableLayoutPanel4.Controls.Add(this.btnSpeichernNeuLeer, 6, 3);
            this.extendedTableLayoutPanel4.Controls.Add(this.btnSpeichern, 2, 3);
            this.extendedTableLayoutPanel4.Controls.Add(this.btnSpeichernSchliessen, 8, 3);
            this.extendedTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel4.Name = "extendedTableLayoutPanel4";
            this.extendedTableLayoutPanel4.RowCount = 5;
            this.extendedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel4.Size = new System.Drawing.Size(850, 1028);
            this.extendedTableLayoutPanel4.TabIndex = 4;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.AutoScroll = true;
            this.extendedTableLayoutPanel1.AutoScrollMinSize = new System.Drawing.Size(825, 1000);
            this.extendedTableLayoutPanel1.ColumnCount = 1;
            this.extendedTableLayoutPanel4.SetColumnSpan(this.extendedTableLayoutPanel1, 8);
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedCollapsiblePanel3, 0, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedCollapsiblePanel1, 0, 3);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(7, 7);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 5;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(836, 984);
            this.extendedTableLayoutPanel1.TabIndex = 6;
            // 
            // BelegNeuView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.extendedTableLayoutPanel4);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BelegNeuView";
            this.Size = new System.Drawing.Size(850, 1028);
            this.Leave += new System.EventHandler(this.BelegNeuView_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBelegNeu)).EndInit();
            this.extendedCollapsiblePanel3.ResumeLayout(false);
            this.extendedTableLayoutPanel3.ResumeLayout(false);
            this.extendedTableLayoutPanel3.PerformLayout();
            this.extendedTableLayoutPanel2.ResumeLayout(false);
            this.extendedTableLayoutPanel2.PerformLayout();
            this.tlpUstId.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).EndInit();
            this.extendedCollapsiblePanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel4.ResumeLayout(false);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Private Felder

        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtBuildingIdentifier;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox datetimeIssuingDate;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboSachverhalt;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider smartPartInfoProvider1;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider smartPartInfoProvider2;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtTaxableAmountDocument;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtVATAmountDocument;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtDeductibleVATAmountDocument;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtProRataDocument;
        private Torderel.Framework.Windows.Controls.ExtendedLabel labelProRataDocument;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtDeductibleVATProRataDocument;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboLieferanten;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.BindingSource bindingSourceBelegNeu;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider markerProvider1;
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox comboCountry;
        private System.Windows.Forms.TableLayoutPanel tlpUstId;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel3;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel5;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel6;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel7;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel8;
        private Framework.Windows.Controls.ExtendedTextBox txtPostCode;
        private Framework.Windows.Controls.ExtendedTextBox txtCity;
        private Framework.Windows.Controls.ExtendedTextBox txtStreet;
        private Framework.Windows.Controls.ExtendedTextBox txtName;
        private Framework.Windows.Controls.ExtendedCheckBox cbFavorit;
        private Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox2;
        private Framework.Windows.Controls.ExtendedGridComboBox gridcomboRefundCountry;
        private Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox1;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel9;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel10;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel11;
        private Framework.Windows.Controls.ExtendedTextBox txtReferenceNumber;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel12;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel13;
        private Framework.Windows.Controls.ExtendedGridComboBox gridcomboCurrencyDocument;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel14;
        private Framework.Windows.Controls.ExtendedTextBox txtWechselkurs;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel15;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel16;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel17;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel18;
        private Framework.Windows.Controls.ExtendedTextBox txtTaxableAmountRefundCountry;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel19;
        private Framework.Windows.Controls.ExtendedTextBox txtVATAmountRefundCountry;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel20;
        private Framework.Windows.Controls.ExtendedTextBox txtDeductibleVATAmountRefundCountry;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel21;
        private Framework.Windows.Controls.ExtendedTextBox txtProRataRefundCountry;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel22;
        private Framework.Windows.Controls.ExtendedTextBox txtDeductibleVATProRataRefundCountry;
        private Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox5;
        private Framework.Windows.Controls.ExtendedLinkLabel linkDigiBelegAuswaehlen;
        private Framework.Windows.Controls.ExtendedGrid gridDigiBeleg;
        private Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox6;
        private Framework.Windows.Controls.ExtendedLinkLabel linkAddGoodsDescription;
        private Framework.Windows.Controls.ExtendedGrid gridLeistungsbeschreibungen;
        private Framework.Windows.Controls.ExtendedLinkLabel linkDigiBelegAuswaehlenDDMA;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel23;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel24;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel25;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel26;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel27;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel28;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel29;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel30;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel31;
        private Framework.Windows.Controls.ExtendedCollapsiblePanel extendedCollapsiblePanel1;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel2;
        private System.Windows.Forms.Button btnSpeichernNeuWerte;
        private System.Windows.Forms.Button btnSpeichernNeuLeer;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnSpeichernSchliessen;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnLieferantNeu;
        private System.Windows.Forms.Button btnLieferantSpeichernAendern;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel4;
        private Framework.Windows.Controls.ExtendedCollapsiblePanel extendedCollapsiblePanel3;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Framework.Windows.Controls.ExtendedTextBox txtUstIdIssuedBy;
        private Framework.Windows.Controls.ExtendedTextBox txtVATIdentificationNumber;
        #endregion
    }
}
