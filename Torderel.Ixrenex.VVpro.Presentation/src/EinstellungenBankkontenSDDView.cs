/*
 * Shows bank connections from the controller's DataSet in a grid inside a modal dialog and lets
 * the user confirm them with OK. The controller is set through the Controller property after
 * construction. OnLoad then binds the grid and sets its layout keys and column visibility. OK
 * stores the list in shared state through the controller and then raises the close event. The
 * window title, modal mode and accept and cancel buttons come from windowSmartPartInfo1, which the
 * host reads through GetSmartPartInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows;
using Torderel.Framework.Windows.Forms;

using Torderel.Ixrenex.VVpro.ExternalComponents;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.EinstellungenBankkontenSDDView")]
    public class EinstellungenBankkontenSDDView : UserControl, ISmartPartInfoProvider
    {
        private EinstellungenBankkontenSDDController controller;
        /// <summary>
        /// At design time this is typed to the controller class; OnLoad replaces that type with the
        /// injected controller instance.
        /// </summary>
        private BindingSource bindingSourceEinstellungenBankkontenSDD;
        private WindowSmartPartInfo windowSmartPartInfo1;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedGrid gridBankkontenSDD;
        private Button btnCancel;
        private Button buttonOK;
        private HelpButton helpButton1;
        private SmartPartInfoProvider infoProvider;
        private System.ComponentModel.IContainer components = null;

        #region KonstruktorUndDependency
        public EinstellungenBankkontenSDDView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Dependency attribute lets the object builder assign this after the constructor, so
        /// the field is still null inside InitializeComponent.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public EinstellungenBankkontenSDDController Controller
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
        #endregion
        /// <summary>
        /// Controller must be set before the view loads, otherwise this method throws on the null
        /// controller.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Assigned at load time because the controller is injected after the constructor has
            // run.
            this.bindingSourceEinstellungenBankkontenSDD.DataSource = controller;

           #region Bind Bankliste
            // Tabellendaten für den Grid bereitstellen
            gridBankkontenSDD.OwnerWorkItem = controller.WorkItem;
            // The key and the context key select the saved grid layout; changing them loses
            // layouts already stored.
            gridBankkontenSDD.Key = "GridEinstellungenSDDBankkonten_Bankkonten";
            gridBankkontenSDD.DefaultSettingsContextKey = "Torderel";
            // Turned off here because the designer sets it to true, so the captions come from the
            // column names.
            gridBankkontenSDD.ResetColumnCaption = false;
            // Binding the whole DataSet relies on it holding a single table; GetColumn below
            // addresses band 0, which is that table.
            gridBankkontenSDD.DataSource = controller.dsSDDBankaccounts;
            // Id is kept for identification but hidden; these column names must match those
            // created in the controller.
            gridBankkontenSDD.GetColumn(0, "Id").Visible = false;
            gridBankkontenSDD.GetColumn(0, "Kontoinhaber").Visible = true;
            gridBankkontenSDD.GetColumn(0, "IBAN").Visible = true;
            gridBankkontenSDD.GetColumn(0, "BIC").Visible = true;
            gridBankkontenSDD.GetColumn(0, "Kontowährung").Visible = true;
            gridBankkontenSDD.GetColumn(0, "Hauptkonto").Visible = true;

            #endregion
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Delegates to infoProvider, whose only item is windowSmartPartInfo1, added in
            // InitializeComponent.
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            // Copying the handler first keeps the null check and the call on the same delegate,
            // even if a subscriber detaches in between.
            EventHandler localHandler = RefreshSmartPartInfo;
            if (localHandler != null)
                localHandler(this, EventArgs.Empty);
        }
        #region ButtonEvents
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The list must be placed in shared state before the close event, so the caller can
            // read it while handling the close.
            this.controller.SendBankkonten();
            // Close only raises the controller's published close event; nothing in this view hides
            // or disposes the control itself.
            this.controller.Close();
        }
        #endregion

        #region dispose und designer code
        protected override void Dispose(bool disposing)
        {
            // components holds the binding source created with it; child controls are released by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out 6 columns and 5 rows with 10 and 15 pixel absolute margins; the grid spans
        /// columns 1 to 4 of the stretching middle row, and the buttons share row 3, which is 23
        /// pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungenBankkontenSDDView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.buttonOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.gridBankkontenSDD = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.bindingSourceEinstellungenBankkontenSDD = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenBankkontenSDD)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = this.buttonOK;
            this.windowSmartPartInfo1.CancelButton = this.btnCancel;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.Title = "Bankverbindungen";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(731, 282);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(641, 282);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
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
            this.extendedTableLayoutPanel1.Controls.Add(this.gridBankkontenSDD, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnCancel, 2, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.buttonOK, 4, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 3);
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 5;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(821, 320);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // gridBankkontenSDD
            // 
            this.gridBankkontenSDD.ActiveCell = null;
            this.gridBankkontenSDD.ActiveRow = null;
            this.gridBankkontenSDD.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.BestFitMixed;
            this.gridBankkontenSDD.BodyContextMenuKey = null;
            this.gridBankkontenSDD.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.None;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridBankkontenSDD, 4);
            this.gridBankkontenSDD.CommandBarHost = null;
            this.gridBankkontenSDD.DefaultSettingsContextKey = null;
            this.gridBankkontenSDD.DeferredCalculationsEnabled = false;
            this.gridBankkontenSDD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBankkontenSDD.GotoSearchStrategy = null;
            this.gridBankkontenSDD.GridSettingsChanged = false;
            this.gridBankkontenSDD.GroupByRowContextMenuKey = null;
            this.gridBankkontenSDD.HeaderContextMenuKey = null;
            this.gridBankkontenSDD.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridBankkontenSDD.Key = null;
            this.gridBankkontenSDD.Location = new System.Drawing.Point(10, 15);
            this.gridBankkontenSDD.Margin = new System.Windows.Forms.Padding(0);
            this.gridBankkontenSDD.MultiSelect = true;
            this.gridBankkontenSDD.Name = "gridBankkontenSDD";
            this.gridBankkontenSDD.NoDataPrompt = "";
            this.gridBankkontenSDD.OwnerWorkItem = null;
            this.gridBankkontenSDD.PrintTorderelIcon = false;
            this.gridBankkontenSDD.PrintFooter = false;
            this.gridBankkontenSDD.PrintHeader = false;
            this.gridBankkontenSDD.PrintOrientationLandscape = false;
            this.gridBankkontenSDD.ResetColumnCaption = true;
            this.gridBankkontenSDD.SelectedValue = null;
            this.gridBankkontenSDD.SimpleSearchProvider = null;
            this.gridBankkontenSDD.Size = new System.Drawing.Size(801, 257);
            this.gridBankkontenSDD.TabIndex = 0;
            this.gridBankkontenSDD.UniversalLayoutGridSettings = null;
            this.gridBankkontenSDD.UniversalLayoutGridSettingsContext = null;
            this.gridBankkontenSDD.UseCalcManager = false;
            this.gridBankkontenSDD.UseDefaultColors = true;
            this.gridBankkontenSDD.ValueMember = null;
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 282);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 31;
            // 
            // bindingSourceEinstellungenBankkontenSDD
            // 
            this.bindingSourceEinstellungenBankkontenSDD.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.EinstellungenBankkontenSDDController);
            // 
            // EinstellungenBankkontenSDDView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.EinstellungenBankkontenSDDView";
            this.Size = new System.Drawing.Size(824, 323);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenBankkontenSDD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
