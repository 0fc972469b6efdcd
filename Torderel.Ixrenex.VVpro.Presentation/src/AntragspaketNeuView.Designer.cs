namespace Torderel.Ixrenex.VVpro.Presentation
{
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Torderel.Framework.Windows.Controls;
    using Torderel.Framework.Windows.Controls.ExtenderProviders;

    /// <summary>
    /// This class represents a view which allows to create and edit an application package.
    /// </summary>
    public partial class AntragspaketNeuView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WindowSmartPartInfo windowSmartPartInfo1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b>, if resources are being disposed, otherwise <b>false</b>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntragspaketNeuView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnSenden = new System.Windows.Forms.Button();
            this.btnAuswertung = new System.Windows.Forms.Button();
            this.ecbIgnoreValidationWarnings = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider();
            this.txtPaketname = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceAntragspaketNeu = new System.Windows.Forms.BindingSource(this.components);
            this.rtxtNotiz = new Torderel.Framework.Windows.Controls.ExtendedRichTextBox();
            this.txtUebermitteltAm = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtUStVMassenantrag = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnSpeichernSchliessen = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.extendedTableLayoutPanel3 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedCollapsiblePanel1 = new Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanel(622);
            this.extendedTableLayoutPanel2 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridAntraege = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.linkPaketHinzufuegen = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.gridProtokoll = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.linkProtokollAnhaengen = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.ellUpdateReferenceNumbers = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragspaketNeu)).BeginInit();
            this.extendedTableLayoutPanel3.SuspendLayout();
            this.extendedTableLayoutPanel1.SuspendLayout();
            this.extendedCollapsiblePanel1.SuspendLayout();
            this.extendedTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MinimumSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(0, 0));
            this.windowSmartPartInfo1.Title = "Neues Paket";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnSenden
            // 
            this.btnSenden.Location = new System.Drawing.Point(7, 640);
            this.btnSenden.Margin = new System.Windows.Forms.Padding(0);
            this.btnSenden.MinimumSize = new System.Drawing.Size(144, 0);
            this.btnSenden.Name = "btnSenden";
            this.markerProvider1.SetNoteLinkText(this.btnSenden, "");
            this.markerProvider1.SetNoteText(this.btnSenden, "");
            this.btnSenden.Size = new System.Drawing.Size(144, 23);
            this.btnSenden.TabIndex = 1;
            this.btnSenden.Text = "&Paket an BZSt senden";
            this.btnSenden.UseVisualStyleBackColor = true;
            this.btnSenden.Click += new System.EventHandler(this.btnSenden_Click);
            // 
            // btnAuswertung
            // 
            this.btnAuswertung.Location = new System.Drawing.Point(171, 640);
            this.btnAuswertung.Margin = new System.Windows.Forms.Padding(0);
            this.btnAuswertung.MinimumSize = new System.Drawing.Size(144, 0);
            this.btnAuswertung.Name = "btnAuswertung";
            this.markerProvider1.SetNoteLinkText(this.btnAuswertung, "");
            this.markerProvider1.SetNoteText(this.btnAuswertung, "");
            this.btnAuswertung.Size = new System.Drawing.Size(144, 23);
            this.btnAuswertung.TabIndex = 2;
            this.btnAuswertung.Text = "&Auswertung erstellen";
            this.btnAuswertung.UseVisualStyleBackColor = true;
            this.btnAuswertung.Click += new System.EventHandler(this.btnAuswertung_Click);
            // 
            // ecbIgnoreValidationWarnings
            // 
            this.ecbIgnoreValidationWarnings.AutoSize = true;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.ecbIgnoreValidationWarnings, 9);
            this.ecbIgnoreValidationWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ecbIgnoreValidationWarnings.Location = new System.Drawing.Point(7, 673);
            this.ecbIgnoreValidationWarnings.Margin = new System.Windows.Forms.Padding(0);
            this.ecbIgnoreValidationWarnings.Name = "ecbIgnoreValidationWarnings";
            this.ecbIgnoreValidationWarnings.Size = new System.Drawing.Size(836, 50);
            this.ecbIgnoreValidationWarnings.TabIndex = 5;
            this.ecbIgnoreValidationWarnings.Text = resources.GetString("ecbIgnoreValidationWarnings.Text");
            this.ecbIgnoreValidationWarnings.UseVisualStyleBackColor = true;
            this.ecbIgnoreValidationWarnings.CheckedChanged += new System.EventHandler(this.ecbIgnoreValidationWarnings_CheckedChanged);
            // 
            // markerProvider1
            // 
            this.markerProvider1.LegacyFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.markerProvider1.NoteFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            // 
            // txtPaketname
            // 
            this.txtPaketname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPaketname.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.txtPaketname, 3);
            this.txtPaketname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceAntragspaketNeu, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPaketname.Location = new System.Drawing.Point(125, 10);
            this.markerProvider1.SetMandatory(this.txtPaketname, true);
            this.txtPaketname.Margin = new System.Windows.Forms.Padding(0);
            this.txtPaketname.Name = "txtPaketname";
            this.markerProvider1.SetNoteLinkText(this.txtPaketname, "");
            this.markerProvider1.SetNoteText(this.txtPaketname, "");
            this.txtPaketname.Size = new System.Drawing.Size(234, 22);
            this.txtPaketname.TabIndex = 1;
            // 
            // bindingSourceAntragspaketNeu
            // 
            this.bindingSourceAntragspaketNeu.DataSource = typeof(AntragspaketNeuController);
            this.bindingSourceAntragspaketNeu.CurrentItemChanged += new System.EventHandler(this.bindingSourceAntragspaketNeu_CurrentItemChanged);
            // 
            // rtxtNotiz
            // 
            this.extendedTableLayoutPanel2.SetColumnSpan(this.rtxtNotiz, 11);
            this.rtxtNotiz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceAntragspaketNeu, "Notiz", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rtxtNotiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtNotiz.Location = new System.Drawing.Point(10, 362);
            this.rtxtNotiz.Margin = new System.Windows.Forms.Padding(0);
            this.rtxtNotiz.MaxLength = 500;
            this.rtxtNotiz.Name = "rtxtNotiz";
            this.markerProvider1.SetNoteLinkText(this.rtxtNotiz, "");
            this.markerProvider1.SetNoteText(this.rtxtNotiz, "");
            this.rtxtNotiz.Size = new System.Drawing.Size(800, 100);
            this.rtxtNotiz.TabIndex = 9;
            this.rtxtNotiz.Text = "";
            // 
            // txtUebermitteltAm
            // 
            this.txtUebermitteltAm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUebermitteltAm.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtUebermitteltAm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceAntragspaketNeu, "SentDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUebermitteltAm.Enabled = false;
            this.txtUebermitteltAm.Location = new System.Drawing.Point(690, 10);
            this.txtUebermitteltAm.Margin = new System.Windows.Forms.Padding(0);
            this.txtUebermitteltAm.Name = "txtUebermitteltAm";
            this.markerProvider1.SetNoteLinkText(this.txtUebermitteltAm, "");
            this.markerProvider1.SetNoteText(this.txtUebermitteltAm, "");
            this.txtUebermitteltAm.ReadOnly = true;
            this.txtUebermitteltAm.Size = new System.Drawing.Size(120, 22);
            this.txtUebermitteltAm.TabIndex = 3;
            // 
            // txtUStVMassenantrag
            // 
            this.txtUStVMassenantrag.Caption = "";
            this.txtUStVMassenantrag.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.txtUStVMassenantrag, 4);
            this.txtUStVMassenantrag.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceAntragspaketNeu, "UstVMassenantrag", true));
            this.txtUStVMassenantrag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUStVMassenantrag.Enabled = false;
            this.txtUStVMassenantrag.Location = new System.Drawing.Point(125, 43);
            this.txtUStVMassenantrag.Margin = new System.Windows.Forms.Padding(0);
            this.txtUStVMassenantrag.Name = "txtUStVMassenantrag";
            this.markerProvider1.SetNoteLinkText(this.txtUStVMassenantrag, "");
            this.markerProvider1.SetNoteText(this.txtUStVMassenantrag, "");
            this.txtUStVMassenantrag.ReadOnly = true;
            this.txtUStVMassenantrag.Size = new System.Drawing.Size(420, 22);
            this.txtUStVMassenantrag.TabIndex = 11;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Image = global::Torderel.Ixrenex.VVpro.Presentation.Properties.Resources.FI_Speichern_16x161;
            this.btnSpeichern.Location = new System.Drawing.Point(653, 640);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpeichern.Name = "btnSpeichern";
            this.markerProvider1.SetNoteLinkText(this.btnSpeichern, "");
            this.markerProvider1.SetNoteText(this.btnSpeichern, "");
            this.btnSpeichern.Size = new System.Drawing.Size(26, 23);
            this.btnSpeichern.TabIndex = 4;
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnSpeichernSchliessen
            // 
            this.btnSpeichernSchliessen.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeichernSchliessen.Image")));
            this.btnSpeichernSchliessen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernSchliessen.Location = new System.Drawing.Point(689, 640);
            this.btnSpeichernSchliessen.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpeichernSchliessen.MinimumSize = new System.Drawing.Size(154, 23);
            this.btnSpeichernSchliessen.Name = "btnSpeichernSchliessen";
            this.markerProvider1.SetNoteLinkText(this.btnSpeichernSchliessen, "");
            this.markerProvider1.SetNoteText(this.btnSpeichernSchliessen, "");
            this.btnSpeichernSchliessen.Size = new System.Drawing.Size(154, 23);
            this.btnSpeichernSchliessen.TabIndex = 3;
            this.btnSpeichernSchliessen.Text = "Speichern und schlie&ßen";
            this.btnSpeichernSchliessen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSpeichernSchliessen.UseVisualStyleBackColor = true;
            this.btnSpeichernSchliessen.Click += new System.EventHandler(this.btnSpeichernSchliessen_Click);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "htm";
            this.saveFileDialog2.Filter = "HTML-Dateien|*.htm";
            this.saveFileDialog2.SupportMultiDottedExtensions = true;
            // 
            // extendedTableLayoutPanel3
            // 
            this.extendedTableLayoutPanel3.AutoScroll = true;
            this.extendedTableLayoutPanel3.AutoScrollMinSize = new System.Drawing.Size(600, 0);
            this.extendedTableLayoutPanel3.ColumnCount = 11;
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.extendedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel3.Controls.Add(this.extendedTableLayoutPanel1, 1, 0);
            this.extendedTableLayoutPanel3.Controls.Add(this.ecbIgnoreValidationWarnings, 1, 4);
            this.extendedTableLayoutPanel3.Controls.Add(this.btnSpeichern, 7, 2);
            this.extendedTableLayoutPanel3.Controls.Add(this.btnSpeichernSchliessen, 9, 2);
            this.extendedTableLayoutPanel3.Controls.Add(this.btnAuswertung, 3, 2);
            this.extendedTableLayoutPanel3.Controls.Add(this.btnSenden, 1, 2);
            this.extendedTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel3.Name = "extendedTableLayoutPanel3";
            this.extendedTableLayoutPanel3.RowCount = 6;
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.extendedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel3.Size = new System.Drawing.Size(850, 730);
            this.extendedTableLayoutPanel3.TabIndex = 1;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.AutoScroll = true;
            this.extendedTableLayoutPanel1.AutoScrollMinSize = new System.Drawing.Size(830, 620);
            this.extendedTableLayoutPanel1.ColumnCount = 5;
            this.extendedTableLayoutPanel3.SetColumnSpan(this.extendedTableLayoutPanel1, 9);
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedCollapsiblePanel1, 0, 1);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(7, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 3;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(836, 636);
            this.extendedTableLayoutPanel1.TabIndex = 6;
            // 
            // extendedCollapsiblePanel1
            // 
            this.extendedCollapsiblePanel1.AccessibleDescription = "Expanded";
            this.extendedCollapsiblePanel1.AccessibleName = "Neues Paket erstellen";
            this.extendedCollapsiblePanel1.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTab;
            this.extendedCollapsiblePanel1.BackColor = System.Drawing.Color.Transparent;
            this.extendedCollapsiblePanel1.Caption = "Neues Paket erstellen";
            this.extendedCollapsiblePanel1.CaptionGradient.End = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(206)))));
            this.extendedCollapsiblePanel1.CaptionGradient.Start = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(206)))));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedCollapsiblePanel1, 5);
            this.extendedCollapsiblePanel1.Controls.Add(this.extendedTableLayoutPanel2);
            this.extendedCollapsiblePanel1.CurveRadius = 1;
            this.extendedCollapsiblePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedCollapsiblePanel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.extendedCollapsiblePanel1.ImageItems.ExtendedImageSet = null;
            this.extendedCollapsiblePanel1.IsFixedHeight = true;
            this.extendedCollapsiblePanel1.Location = new System.Drawing.Point(0, 7);
            this.extendedCollapsiblePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedCollapsiblePanel1.Name = "extendedCollapsiblePanel1";
            this.extendedCollapsiblePanel1.PanelGradient.End = System.Drawing.Color.White;
            this.extendedCollapsiblePanel1.PanelGradient.Start = System.Drawing.Color.White;
            this.extendedCollapsiblePanel1.PanelStyle = Torderel.Framework.Windows.Controls.ExtendedCollapsiblePanelStyle.ExtendedElseBlack;
            this.extendedCollapsiblePanel1.Selectable = false;
            this.extendedCollapsiblePanel1.Size = new System.Drawing.Size(836, 622);
            this.extendedCollapsiblePanel1.TabIndex = 0;
            this.extendedCollapsiblePanel1.TextColors.Background = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.TextColors.Foreground = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.TextHighlightColors.Background = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.TextHighlightColors.Foreground = System.Drawing.SystemColors.ControlText;
            this.extendedCollapsiblePanel1.VertAlignment = System.Drawing.StringAlignment.Center;
            // 
            // extendedTableLayoutPanel2
            // 
            this.extendedTableLayoutPanel2.ColumnCount = 13;
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel4, 1, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel3, 1, 8);
            this.extendedTableLayoutPanel2.Controls.Add(this.gridAntraege, 1, 6);
            this.extendedTableLayoutPanel2.Controls.Add(this.linkPaketHinzufuegen, 1, 5);
            this.extendedTableLayoutPanel2.Controls.Add(this.gridProtokoll, 1, 14);
            this.extendedTableLayoutPanel2.Controls.Add(this.linkProtokollAnhaengen, 1, 12);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtPaketname, 3, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.rtxtNotiz, 1, 10);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtUebermitteltAm, 11, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.extendedLabel2, 10, 1);
            this.extendedTableLayoutPanel2.Controls.Add(this.txtUStVMassenantrag, 3, 3);
            this.extendedTableLayoutPanel2.Controls.Add(this.ellUpdateReferenceNumbers, 1, 16);
            this.extendedTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel2.Location = new System.Drawing.Point(2, 22);
            this.extendedTableLayoutPanel2.Name = "extendedTableLayoutPanel2";
            this.extendedTableLayoutPanel2.RowCount = 17;
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel2.Size = new System.Drawing.Size(832, 598);
            this.extendedTableLayoutPanel2.TabIndex = 0;
            // 
            // extendedLabel4
            // 
            this.extendedTableLayoutPanel2.SetColumnSpan(this.extendedLabel4, 2);
            this.extendedLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel4.Location = new System.Drawing.Point(10, 43);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(115, 23);
            this.extendedLabel4.TabIndex = 12;
            this.extendedLabel4.Text = "UStV-Massenantrag:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel3
            // 
            this.extendedTableLayoutPanel2.SetColumnSpan(this.extendedLabel3, 5);
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel3.Location = new System.Drawing.Point(10, 329);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(415, 23);
            this.extendedLabel3.TabIndex = 8;
            this.extendedLabel3.Text = "Notiz: (wird nicht an das BZSt übermittelt)";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // gridAntraege
            // 
            this.gridAntraege.ActiveCell = null;
            this.gridAntraege.ActiveRow = null;
            this.gridAntraege.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Default;
            this.gridAntraege.BodyContextMenuKey = null;
            this.gridAntraege.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Synchronous;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.gridAntraege, 11);
            this.gridAntraege.CommandBarHost = null;
            this.gridAntraege.DefaultSettings = null;
            this.gridAntraege.DefaultSettingsContextKey = null;
            this.gridAntraege.DeferredCalculationsEnabled = false;
            this.gridAntraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAntraege.GotoSearchStrategy = null;
            this.gridAntraege.GridSettingsChanged = false;
            this.gridAntraege.GroupByRowContextMenuKey = null;
            this.gridAntraege.HeaderContextMenuKey = null;
            this.gridAntraege.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridAntraege.Key = null;
            this.gridAntraege.Location = new System.Drawing.Point(10, 99);
            this.gridAntraege.Margin = new System.Windows.Forms.Padding(0);
            this.gridAntraege.MinimumSize = new System.Drawing.Size(500, 0);
            this.gridAntraege.MultiSelect = true;
            this.gridAntraege.Name = "gridAntraege";
            this.gridAntraege.NoDataPrompt = "";
            this.gridAntraege.OwnerWorkItem = null;
            this.gridAntraege.PrintTorderelIcon = false;
            this.gridAntraege.PrintFooter = false;
            this.gridAntraege.PrintHeader = false;
            this.gridAntraege.PrintOrientationLandscape = false;
            this.gridAntraege.ResetColumnCaption = true;
            this.gridAntraege.SelectedValue = null;
            this.gridAntraege.ShowNoDataPrompt = false;
            this.gridAntraege.SimpleSearchProvider = null;
            this.gridAntraege.Size = new System.Drawing.Size(800, 210);
            this.gridAntraege.TabIndex = 5;
            this.gridAntraege.TabStop = true;
            this.gridAntraege.UniversalLayoutGridSettings = null;
            this.gridAntraege.UniversalLayoutGridSettingsContext = null;
            this.gridAntraege.UseCalcManager = false;
            this.gridAntraege.UseDefaultColors = true;
            this.gridAntraege.ValueMember = null;
            this.gridAntraege.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridAntraege_DoubleClickSelectedRow);
            this.gridAntraege.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridAntraege_KeyDown);
            this.gridAntraege.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridAntraege_KeyCodeEnterSelectedRow);
            this.gridAntraege.RowAdded += new System.EventHandler<Torderel.Framework.Windows.Controls.RowEventArgs>(this.gridAntraege_RowAdded);
            this.gridAntraege.RowsDeleted += new System.EventHandler<System.EventArgs>(this.gridAntraege_RowsDeleted);
            this.gridAntraege.Enter += new System.EventHandler(this.gridAntraege_Enter);
            // 
            // linkPaketHinzufuegen
            // 
            this.linkPaketHinzufuegen.AccessibleName = "Erfassten Antrag zum Paket hinzufügen";
            this.linkPaketHinzufuegen.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.linkPaketHinzufuegen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.extendedTableLayoutPanel2.SetColumnSpan(this.linkPaketHinzufuegen, 4);
            this.linkPaketHinzufuegen.HintContent = null;
            this.linkPaketHinzufuegen.ImageContent = ((System.Drawing.Image)(resources.GetObject("linkPaketHinzufuegen.ImageContent")));
            this.linkPaketHinzufuegen.Location = new System.Drawing.Point(10, 76);
            this.linkPaketHinzufuegen.Margin = new System.Windows.Forms.Padding(0);
            this.linkPaketHinzufuegen.Name = "linkPaketHinzufuegen";
            this.linkPaketHinzufuegen.Size = new System.Drawing.Size(274, 23);
            this.linkPaketHinzufuegen.TabIndex = 4;
            this.linkPaketHinzufuegen.TextContent = "Erfassten Antrag zum Paket hinzufügen";
            this.linkPaketHinzufuegen.TextContentActivatedFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.linkPaketHinzufuegen.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.linkPaketHinzufuegen.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkPaketHinzufuegen.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkPaketHinzufuegen.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkPaketHinzufuegen.LinkClicked += new System.EventHandler(this.linkPaketHinzufuegen_LinkClicked);
            // 
            // gridProtokoll
            // 
            this.gridProtokoll.ActiveCell = null;
            this.gridProtokoll.ActiveRow = null;
            this.gridProtokoll.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Default;
            this.gridProtokoll.BodyContextMenuKey = null;
            this.gridProtokoll.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Synchronous;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.gridProtokoll, 11);
            this.gridProtokoll.CommandBarHost = null;
            this.gridProtokoll.DefaultSettings = null;
            this.gridProtokoll.DefaultSettingsContextKey = null;
            this.gridProtokoll.DeferredCalculationsEnabled = false;
            this.gridProtokoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProtokoll.Enabled = false;
            this.gridProtokoll.GotoSearchStrategy = null;
            this.gridProtokoll.GridSettingsChanged = false;
            this.gridProtokoll.GroupByRowContextMenuKey = null;
            this.gridProtokoll.HeaderContextMenuKey = null;
            this.gridProtokoll.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridProtokoll.Key = null;
            this.gridProtokoll.Location = new System.Drawing.Point(10, 515);
            this.gridProtokoll.Margin = new System.Windows.Forms.Padding(0);
            this.gridProtokoll.MultiSelect = true;
            this.gridProtokoll.Name = "gridProtokoll";
            this.gridProtokoll.NoDataPrompt = "";
            this.gridProtokoll.OwnerWorkItem = null;
            this.gridProtokoll.PrintTorderelIcon = false;
            this.gridProtokoll.PrintFooter = false;
            this.gridProtokoll.PrintHeader = false;
            this.gridProtokoll.PrintOrientationLandscape = false;
            this.gridProtokoll.ResetColumnCaption = true;
            this.gridProtokoll.SelectedValue = null;
            this.gridProtokoll.ShowNoDataPrompt = false;
            this.gridProtokoll.SimpleSearchProvider = null;
            this.gridProtokoll.Size = new System.Drawing.Size(800, 50);
            this.gridProtokoll.TabIndex = 7;
            this.gridProtokoll.TabStop = true;
            this.gridProtokoll.UniversalLayoutGridSettings = null;
            this.gridProtokoll.UniversalLayoutGridSettingsContext = null;
            this.gridProtokoll.UseCalcManager = false;
            this.gridProtokoll.UseDefaultColors = true;
            this.gridProtokoll.ValueMember = null;
            this.gridProtokoll.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridProtokoll_DoubleClickSelectedRow);
            this.gridProtokoll.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridProtokoll_KeyDown);
            this.gridProtokoll.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridProtokoll_KeyCodeEnterSelectedRow);
            this.gridProtokoll.Enter += new System.EventHandler(this.gridProtokoll_Enter);
            // 
            // linkProtokollAnhaengen
            // 
            this.linkProtokollAnhaengen.AccessibleName = "BZSt-Übermittlungsprotokoll anhängen";
            this.linkProtokollAnhaengen.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.linkProtokollAnhaengen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.extendedTableLayoutPanel2.SetColumnSpan(this.linkProtokollAnhaengen, 3);
            this.linkProtokollAnhaengen.Enabled = false;
            this.linkProtokollAnhaengen.HintContent = null;
            this.linkProtokollAnhaengen.ImageContent = ((System.Drawing.Image)(resources.GetObject("linkProtokollAnhaengen.ImageContent")));
            this.linkProtokollAnhaengen.Location = new System.Drawing.Point(10, 482);
            this.linkProtokollAnhaengen.Margin = new System.Windows.Forms.Padding(0);
            this.linkProtokollAnhaengen.Name = "linkProtokollAnhaengen";
            this.linkProtokollAnhaengen.Size = new System.Drawing.Size(245, 23);
            this.linkProtokollAnhaengen.TabIndex = 6;
            this.linkProtokollAnhaengen.TextContent = "BZSt-Übermittlungsprotokoll anhängen";
            this.linkProtokollAnhaengen.TextContentActivatedFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.linkProtokollAnhaengen.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.linkProtokollAnhaengen.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkProtokollAnhaengen.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkProtokollAnhaengen.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.linkProtokollAnhaengen.LinkClicked += new System.EventHandler(this.linkProtokollAnhaengen_LinkClicked);
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(95, 23);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Paketname:";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel2.Location = new System.Drawing.Point(580, 10);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(110, 23);
            this.extendedLabel2.TabIndex = 2;
            this.extendedLabel2.Text = "Übermittelt am:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // ellUpdateReferenceNumbers
            // 
            this.ellUpdateReferenceNumbers.AccessibleName = "Antrag-Referenznummern aus Protokoll zuweisen";
            this.ellUpdateReferenceNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ellUpdateReferenceNumbers.CausesValidation = false;
            this.extendedTableLayoutPanel2.SetColumnSpan(this.ellUpdateReferenceNumbers, 5);
            this.ellUpdateReferenceNumbers.Enabled = false;
            this.ellUpdateReferenceNumbers.HintContent = null;
            this.ellUpdateReferenceNumbers.Location = new System.Drawing.Point(10, 575);
            this.ellUpdateReferenceNumbers.Margin = new System.Windows.Forms.Padding(0);
            this.ellUpdateReferenceNumbers.Name = "ellUpdateReferenceNumbers";
            this.ellUpdateReferenceNumbers.Size = new System.Drawing.Size(331, 23);
            this.ellUpdateReferenceNumbers.TabIndex = 13;
            this.ellUpdateReferenceNumbers.TextContent = "Antrag-Referenznummern aus Protokoll zuweisen";
            this.ellUpdateReferenceNumbers.TextContentActivatedFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellUpdateReferenceNumbers.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellUpdateReferenceNumbers.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ellUpdateReferenceNumbers.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.ellUpdateReferenceNumbers.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.ellUpdateReferenceNumbers.UseDefaultImageContent = true;
            this.ellUpdateReferenceNumbers.LinkClicked += new System.EventHandler(this.ellUpdateReferenceNumbers_LinkClicked);
            // 
            // AntragspaketNeuView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.extendedTableLayoutPanel3);
            this.Name = "AntragspaketNeuView";
            this.Size = new System.Drawing.Size(850, 730);
            ((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragspaketNeu)).EndInit();
            this.extendedTableLayoutPanel3.ResumeLayout(false);
            this.extendedTableLayoutPanel3.PerformLayout();
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedCollapsiblePanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        Framework.Windows.Controls.ExtenderProviders.MarkerProvider markerProvider1;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel3;
        private Framework.Windows.Controls.ExtendedCheckBox ecbIgnoreValidationWarnings;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Framework.Windows.Controls.ExtendedCollapsiblePanel extendedCollapsiblePanel1;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel2;
        private ExtendedLabel extendedLabel4;
        private SaveFileDialog saveFileDialog1;
        private ExtendedLabel extendedLabel3;
        private ExtendedLinkLabel linkPaketHinzufuegen;
        private ExtendedLinkLabel linkProtokollAnhaengen;
        private ExtendedLabel extendedLabel2;
        private ExtendedLabel extendedLabel1;
        private ExtendedTextBox txtUStVMassenantrag;
        private ExtendedLinkLabel ellUpdateReferenceNumbers;
        private ExtendedTextBox txtUebermitteltAm;
        private ExtendedRichTextBox rtxtNotiz;
        private BindingSource bindingSourceAntragspaketNeu;
        private ExtendedGrid gridProtokoll;
        private ExtendedGrid gridAntraege;
        private ExtendedTextBox txtPaketname;
        private Button btnSenden;
        private Button btnSpeichern;
        private SaveFileDialog saveFileDialog2;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        private Button btnSpeichernSchliessen;
        private Button btnAuswertung;
    }
}
