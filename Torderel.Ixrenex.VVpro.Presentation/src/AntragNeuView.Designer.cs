namespace Torderel.Ixrenex.VVpro.Presentation
{
    using System.Drawing;
    using System.Windows.Forms;
    using Torderel.Framework.Windows.Controls;

    /// <summary>
    /// Layout of the application screen: the application data (refund country and period, kind,
    /// reference number, status, sent date, note), the applicant and representative with the bank
    /// account, the business activities, the receipts, and the buttons.
    /// </summary>
    public partial class AntragNeuView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSourceAntragNeu = new BindingSource(this.components);
            this.belegeIdsBindingSource = new BindingSource(this.components);
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.errorProviderValidation = new ErrorProvider(this.components);
            this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.tableLayoutPanel1 = new ExtendedTableLayoutPanel();
            this.extendedCollapsiblePanel1 = new ExtendedCollapsiblePanel(150);
            this.tableLayoutPanel3 = new ExtendedTableLayoutPanel();
            this.extendedCollapsiblePanel2 = new ExtendedCollapsiblePanel(340);
            this.tableLayoutPanel2 = new ExtendedTableLayoutPanel();
            this.extendedCollapsiblePanel3 = new ExtendedCollapsiblePanel(260);
            this.extendedTableLayoutPanel1 = new ExtendedTableLayoutPanel();
            this.extendedTableLayoutPanel2 = new ExtendedTableLayoutPanel();
            this.extendedGroupBox1 = new ExtendedGroupBox();
            this.extendedGroupBox2 = new ExtendedGroupBox();
            this.extendedGroupBox3 = new ExtendedGroupBox();
            this.extendedGroupBox4 = new ExtendedGroupBox();
            this.extendedGroupBox5 = new ExtendedGroupBox();
            this.extendedGroupBox6 = new ExtendedGroupBox();
            this.extendedLabel1 = new ExtendedLabel();
            this.extendedLabel2 = new ExtendedLabel();
            this.extendedLabel3 = new ExtendedLabel();
            this.extendedLabel4 = new ExtendedLabel();
            this.extendedLabel5 = new ExtendedLabel();
            this.extendedLabel6 = new ExtendedLabel();
            this.extendedLabel7 = new ExtendedLabel();
            this.extendedLabel8 = new ExtendedLabel();
            this.extendedLabel9 = new ExtendedLabel();
            this.extendedLabel10 = new ExtendedLabel();
            this.extendedLabel13 = new ExtendedLabel();
            this.extendedLabel14 = new ExtendedLabel();
            this.extendedLabel19 = new ExtendedLabel();
            this.extendedLabel21 = new ExtendedLabel();
            this.comboRefundCountry = new ExtendedGridComboBox();
            this.datetimeRefundPeriodStart = new ExtendedTextBox();
            this.datetimeRefundPeriodEnd = new ExtendedTextBox();
            this.txtAntragsart = new ExtendedTextBox();
            this.txtReferenzNummer = new ExtendedTextBox();
            this.txtStatus = new ExtendedTextBox();
            this.txtSentDateTime = new ExtendedTextBox();
            this.rtxtNotiz = new ExtendedTextBox();
            this.bcApplicant = new ExtendedBusinessCard();
            this.bcRepresentative = new ExtendedBusinessCard();
            this.gridcomboZustellvertreter = new ExtendedGridComboBox();
            this.gridcomboBankAccounts = new ExtendedGridComboBox();
            this.etbKontoinhaber = new ExtendedTextBox();
            this.etbIBAN = new ExtendedTextBox();
            this.etbKontowaehrung = new ExtendedTextBox();
            this.btnKontoNeu = new Button();
            this.btnKontoSpeichernAendern = new Button();
            this.gridBusinessDescriptions = new ExtendedGrid();
            this.ellHinzufuegen = new ExtendedLinkLabel();
            this.gridVVBelege = new ExtendedGrid();
            this.ellAddVVBeleg = new ExtendedLinkLabel();
            this.cbErklaerung1 = new ExtendedCheckBox();
            this.cbErklaerung2 = new ExtendedCheckBox();
            this.cbErklaerung3 = new ExtendedCheckBox();
            this.cbErklaerung4 = new ExtendedCheckBox();
            this.btnAuswertungErstellen = new Button();
            this.btnSpeichern = new Button();
            this.btnSpeichernSchliessen = new Button();
            this.btnSpeichernNeuLeer = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragNeu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.belegeIdsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidation)).BeginInit();
            this.SuspendLayout();

            // bindingSourceAntragNeu
            // The fields are bound when the controller becomes the data source (Mono binds paths into
            // the mask only to the data source they were added with).
            this.bindingSourceAntragNeu.DataSourceChanged += (sender, e) => this.pendingBindings.RemoveAll(b => { b.Key.DataBindings.Add(b.Value); return true; });
            this.bindingSourceAntragNeu.CurrentItemChanged += new System.EventHandler(this.bindingSourceAntragNeu_CurrentItemChanged);

            // windowSmartPartInfo1
            this.windowSmartPartInfo1.Title = "Antrag";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            this.errorProviderValidation.ContainerControl = this;
            this.saveFileDialog1.Filter = "PDF-Dateien (*.pdf)|*.pdf|Alle Dateien (*.*)|*.*";

            // Antragsdaten
            Label(this.extendedLabel14, "Erstattungsstaat:");
            this.comboRefundCountry.Name = "comboRefundCountry";
            this.comboRefundCountry.Dock = DockStyle.Fill;
            this.Bind(this.comboRefundCountry, new Binding("SelectedValue", this.bindingSourceAntragNeu, "AntragMaske.RefundCountry", true, DataSourceUpdateMode.OnPropertyChanged));
            Label(this.extendedLabel19, "Vergütungszeitraum von:");
            Text(this.datetimeRefundPeriodStart, "datetimeRefundPeriodStart", "AntragMaske.RefundPeriodStart");
            this.datetimeRefundPeriodStart.TextBoxType = ExtendedTextBox.TextBoxTypes.Date;
            this.datetimeRefundPeriodStart.Validating += new System.ComponentModel.CancelEventHandler(this.datetimeRefundPeriodStart_Validating);
            Label(this.extendedLabel21, "bis:");
            Text(this.datetimeRefundPeriodEnd, "datetimeRefundPeriodEnd", "AntragMaske.RefundPeriodEnd");
            this.datetimeRefundPeriodEnd.TextBoxType = ExtendedTextBox.TextBoxTypes.Date;
            this.datetimeRefundPeriodEnd.Validating += new System.ComponentModel.CancelEventHandler(this.datetimeRefundPeriodEnd_Validating);
            Label(this.extendedLabel6, "Antragsart:");
            Text(this.txtAntragsart, "txtAntragsart", "AntragMaske.Antragsart");
            this.txtAntragsart.ReadOnly = true;
            Label(this.extendedLabel7, "Referenznummer:");
            Text(this.txtReferenzNummer, "txtReferenzNummer", "AntragMaske.ReferenceNumber");
            this.txtReferenzNummer.ReadOnly = true;
            Label(this.extendedLabel4, "Status:");
            Text(this.txtStatus, "txtStatus", "AntragMaske.Status");
            this.txtStatus.ReadOnly = true;
            Label(this.extendedLabel5, "Übermittelt am:");
            Text(this.txtSentDateTime, "txtSentDateTime", "SentDate");
            this.txtSentDateTime.ReadOnly = true;
            Label(this.extendedLabel8, "Notiz:");
            Text(this.rtxtNotiz, "rtxtNotiz", "AntragMaske.Notiz");
            this.rtxtNotiz.Multiline = true;
            this.rtxtNotiz.Height = 40;
            Grid(this.tableLayoutPanel3, 4, new Control[]
            {
                this.extendedLabel14, this.comboRefundCountry, this.extendedLabel6, this.txtAntragsart,
                this.extendedLabel19, this.datetimeRefundPeriodStart, this.extendedLabel7, this.txtReferenzNummer,
                this.extendedLabel21, this.datetimeRefundPeriodEnd, this.extendedLabel4, this.txtStatus,
                this.extendedLabel8, this.rtxtNotiz, this.extendedLabel5, this.txtSentDateTime
            });
            Panel(this.extendedCollapsiblePanel1, "Angaben zum Antrag", this.tableLayoutPanel3);

            // Antragsteller, Zustellvertreter, Bankverbindung
            Group(this.extendedGroupBox1, "Antragsteller", this.bcApplicant);
            this.bcApplicant.Name = "bcApplicant";
            this.bcApplicant.Dock = DockStyle.Fill;
            this.bcApplicant.DoubleClick += new System.EventHandler(this.bcApplicant_DoubleClick);
            this.bcApplicant.MouseEnter += new System.EventHandler(this.bcApplicant_MouseEnter);
            this.bcApplicant.MouseLeave += new System.EventHandler(this.bcApplicant_MouseLeave);
            Label(this.extendedLabel13, "Zustellvertreter:");
            this.gridcomboZustellvertreter.Name = "gridcomboZustellvertreter";
            this.gridcomboZustellvertreter.Dock = DockStyle.Top;
            this.Bind(this.gridcomboZustellvertreter, new Binding("SelectedValue", this.bindingSourceAntragNeu, "AntragMaske.IdRepresentative", true, DataSourceUpdateMode.OnPropertyChanged));
            this.bcRepresentative.Name = "bcRepresentative";
            this.bcRepresentative.Dock = DockStyle.Fill;
            this.bcRepresentative.DoubleClick += new System.EventHandler(this.bcRepresentative_DoubleClick);
            this.bcRepresentative.MouseEnter += new System.EventHandler(this.bcRepresentative_MouseEnter);
            this.bcRepresentative.MouseLeave += new System.EventHandler(this.bcRepresentative_MouseLeave);
            Group(this.extendedGroupBox5, "Zustellvertreter", this.bcRepresentative, this.gridcomboZustellvertreter);
            Label(this.extendedLabel9, "Bankkonto:");
            this.gridcomboBankAccounts.Name = "gridcomboBankAccounts";
            this.gridcomboBankAccounts.Dock = DockStyle.Fill;
            this.gridcomboBankAccounts.SelectedValueChanged += new System.EventHandler(this.gridcomboBankAccounts_SelectedValueChanged);
            this.Bind(this.gridcomboBankAccounts, new Binding("SelectedValue", this.bindingSourceAntragNeu, "AntragMaske.IdDetailedBankAccount", true, DataSourceUpdateMode.OnPropertyChanged));
            Label(this.extendedLabel1, "Kontoinhaber:");
            Text(this.etbKontoinhaber, "etbKontoinhaber", "AntragMaske.OwnerName");
            Label(this.extendedLabel2, "IBAN:");
            Text(this.etbIBAN, "etbIBAN", "AntragMaske.IBAN");
            Label(this.extendedLabel3, "Kontowährung:");
            Text(this.etbKontowaehrung, "etbKontowaehrung", "AntragMaske.Currency");
            this.btnKontoNeu.Name = "btnKontoNeu";
            this.btnKontoNeu.Text = "&Neu";
            this.btnKontoNeu.Click += new System.EventHandler(this.btnKontoNeu_Click_1);
            this.btnKontoSpeichernAendern.Name = "btnKontoSpeichernAendern";
            this.btnKontoSpeichernAendern.Text = "&Speichern";
            this.btnKontoSpeichernAendern.Click += new System.EventHandler(this.btnKontoSpeichernAendern_Click);
            Grid(this.extendedTableLayoutPanel2, 2, new Control[]
            {
                this.extendedLabel9, this.gridcomboBankAccounts, this.extendedLabel1, this.etbKontoinhaber,
                this.extendedLabel2, this.etbIBAN, this.extendedLabel3, this.etbKontowaehrung,
                this.btnKontoNeu, this.btnKontoSpeichernAendern
            });
            Group(this.extendedGroupBox6, "Bankverbindung", this.extendedTableLayoutPanel2);
            Label(this.extendedLabel10, "Unternehmensaktivitäten:");
            this.gridBusinessDescriptions.Name = "gridBusinessDescriptions";
            this.gridBusinessDescriptions.Dock = DockStyle.Fill;
            this.gridBusinessDescriptions.DoubleClickSelectedRow += new System.EventHandler<DoubleClickEventArgs>(this.gridBusinessDescriptions_DoubleClickSelectedRow);
            this.gridBusinessDescriptions.KeyCodeEnterSelectedRow += new System.EventHandler<KeyCodeEnterEventArgs>(this.gridBusinessDescriptions_KeyCodeEnterSelectedRow);
            this.gridBusinessDescriptions.KeyDown += new System.EventHandler<KeyEventArgs>(this.gridBusinessDescriptions_KeyDown);
            this.gridBusinessDescriptions.RowAdded += new System.EventHandler<RowEventArgs>(this.gridBusinessDescriptions_RowAdded);
            this.gridBusinessDescriptions.RowsDeleted += new System.EventHandler<System.EventArgs>(this.gridBusinessDescriptions_RowsDeleted);
            ((Control)this.gridBusinessDescriptions).Enter += new System.EventHandler(this.gridBusinessDescriptions_Enter);
            this.ellHinzufuegen.Name = "ellHinzufuegen";
            this.ellHinzufuegen.TextContent = "Unternehmensaktivität hinzufügen";
            this.ellHinzufuegen.UseDefaultImageContent = true;
            this.ellHinzufuegen.Dock = DockStyle.Top;
            this.ellHinzufuegen.LinkClicked += new System.EventHandler(this.ellHinzufuegen_LinkClicked);
            Group(this.extendedGroupBox2, "Unternehmensaktivitäten", this.gridBusinessDescriptions, this.ellHinzufuegen);
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.extendedGroupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.extendedGroupBox5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.extendedGroupBox6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.extendedGroupBox2, 1, 1);
            Panel(this.extendedCollapsiblePanel2, "Angaben zum Antragsteller und Zustellvertreter", this.tableLayoutPanel2);

            // Belege und Erklärungen
            this.gridVVBelege.Name = "gridVVBelege";
            this.gridVVBelege.Dock = DockStyle.Fill;
            this.gridVVBelege.MultiSelect = true;
            this.gridVVBelege.DoubleClickSelectedRow += new System.EventHandler<DoubleClickEventArgs>(this.gridVVBelege_DoubleClickSelectedRow);
            this.gridVVBelege.KeyCodeEnterSelectedRow += new System.EventHandler<KeyCodeEnterEventArgs>(this.gridVVBelege_KeyCodeEnterSelectedRow);
            this.gridVVBelege.KeyDown += new System.EventHandler<KeyEventArgs>(this.gridVVBelege_KeyDown);
            this.gridVVBelege.RowAdded += new System.EventHandler<RowEventArgs>(this.gridVVBelege_RowAdded);
            this.gridVVBelege.RowsDeleted += new System.EventHandler<System.EventArgs>(this.gridVVBelege_RowsDeleted);
            ((Control)this.gridVVBelege).Enter += new System.EventHandler(this.gridVVBelege_Enter);
            this.ellAddVVBeleg.Name = "ellAddVVBeleg";
            this.ellAddVVBeleg.TextContent = "Belege hinzufügen";
            this.ellAddVVBeleg.UseDefaultImageContent = true;
            this.ellAddVVBeleg.Dock = DockStyle.Top;
            this.ellAddVVBeleg.LinkClicked += new System.EventHandler(this.linkAddVVBeleg_LinkClicked);
            Check(this.cbErklaerung1, "cbErklaerung1", "Im Erstattungsstaat wurden keine Lieferungen oder sonstigen Leistungen ausgeführt.");
            Check(this.cbErklaerung2, "cbErklaerung2", "Es wurden nur Beförderungsleistungen und damit verbundene Nebentätigkeiten ausgeführt.");
            Check(this.cbErklaerung3, "cbErklaerung3", "Es wurden nur Umsätze ausgeführt, für die der Leistungsempfänger die Steuer schuldet.");
            Check(this.cbErklaerung4, "cbErklaerung4", "Es wurden nur Umsätze ausgeführt, die unter die Sonderregelung für elektronische Dienstleistungen fallen.");
            this.Bind(this.cbErklaerung1, new Binding("Checked", this.bindingSourceAntragNeu, "AntragMaske.erklaerungKeineLieferungen", true, DataSourceUpdateMode.OnPropertyChanged, false));
            this.Bind(this.cbErklaerung2, new Binding("Checked", this.bindingSourceAntragNeu, "AntragMaske.erklaerungBefoerderung", true, DataSourceUpdateMode.OnPropertyChanged, false));
            this.Bind(this.cbErklaerung3, new Binding("Checked", this.bindingSourceAntragNeu, "AntragMaske.erklaerungErwerbe", true, DataSourceUpdateMode.OnPropertyChanged, false));
            this.Bind(this.cbErklaerung4, new Binding("Checked", this.bindingSourceAntragNeu, "AntragMaske.erklaerungUmsaetze", true, DataSourceUpdateMode.OnPropertyChanged, false));
            Group(this.extendedGroupBox3, "Belege", this.gridVVBelege, this.ellAddVVBeleg);
            this.extendedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.extendedTableLayoutPanel1.ColumnCount = 1;
            this.extendedTableLayoutPanel1.Controls.Add(this.cbErklaerung1);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbErklaerung2);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbErklaerung3);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbErklaerung4);
            Group(this.extendedGroupBox4, "Erklärungen", this.extendedTableLayoutPanel1);
            this.extendedGroupBox4.Dock = DockStyle.Bottom;
            this.extendedGroupBox4.Height = 120;
            var belegePanel = new Panel { Dock = DockStyle.Fill };
            belegePanel.Controls.Add(this.extendedGroupBox3);
            belegePanel.Controls.Add(this.extendedGroupBox4);
            Panel(this.extendedCollapsiblePanel3, "Belege zum Antrag", belegePanel);

            // Buttons
            Button(this.btnAuswertungErstellen, "btnAuswertungErstellen", "&Auswertung erstellen", this.btnAuswertungErstellen_Click);
            Button(this.btnSpeichern, "btnSpeichern", "&Speichern", this.btnSpeichern_Click);
            Button(this.btnSpeichernSchliessen, "btnSpeichernSchliessen", "Speichern && s&chließen", this.btnSpeichernSchliessen_Click);
            Button(this.btnSpeichernNeuLeer, "btnSpeichernNeuLeer", "Speichern && &neu", this.btnSpeichernNeuLeer_Click);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { this.btnSpeichernSchliessen, this.btnSpeichernNeuLeer, this.btnSpeichern, this.btnAuswertungErstellen });

            // tableLayoutPanel1: the screen
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
            // Tall enough for the bank connection's fields with its buttons below them.
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 370F));
            // Tall enough for the receipts with their link above the declarations (the screen scrolls where the window is smaller).
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 340F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.extendedCollapsiblePanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.extendedCollapsiblePanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.extendedCollapsiblePanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(buttons, 0, 3);

            // AntragNeuView
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AntragNeuView";
            this.Size = new Size(860, 720);
            this.Leave += new System.EventHandler(this.AntragNeuView_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragNeu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.belegeIdsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidation)).EndInit();
            this.ResumeLayout(false);
        }

        private static void Label(ExtendedLabel label, string text)
        {
            label.Text = text;
            label.Dock = DockStyle.Fill;
            label.AutoSize = false;
        }

        private void Text(ExtendedTextBox textBox, string name, string dataMember)
        {
            textBox.Name = name;
            textBox.Dock = DockStyle.Fill;
            textBox.CaptionAlign = CaptionAlignment.None;
            this.Bind(textBox, new Binding("Text", this.bindingSourceAntragNeu, dataMember, true, DataSourceUpdateMode.OnValidation));
        }

        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control, Binding>> pendingBindings = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control, Binding>>();

        private void Bind(Control control, Binding binding)
        {
            this.pendingBindings.Add(new System.Collections.Generic.KeyValuePair<Control, Binding>(control, binding));
        }

        private static void Check(ExtendedCheckBox checkBox, string name, string text)
        {
            checkBox.Name = name;
            checkBox.Text = text;
            checkBox.AutoSize = true;
        }

        private static void Button(Button button, string name, string text, System.EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
        }

        private static void Group(ExtendedGroupBox groupBox, string text, params Control[] controls)
        {
            groupBox.Text = text;
            groupBox.Dock = DockStyle.Fill;
            groupBox.Controls.AddRange(controls);
        }

        private static void Panel(ExtendedCollapsiblePanel panel, string caption, Control content)
        {
            panel.Caption = caption;
            panel.Dock = DockStyle.Fill;
            panel.IsFixedHeight = true;
            content.Dock = DockStyle.Fill;
            panel.Controls.Add(content);
        }

        private static void Grid(ExtendedTableLayoutPanel panel, int columns, Control[] controls)
        {
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = columns;
            for (var i = 0; i < columns; i++)
            {
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, i % 2 == 0 ? 30F : 70F));
            }

            panel.Controls.AddRange(controls);
        }
    }
}
