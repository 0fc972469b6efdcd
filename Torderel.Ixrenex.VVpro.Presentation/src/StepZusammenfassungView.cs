/*
 * Shows a read-only summary step of a certificate wizard: a name and two file names, under two
 * instruction labels, before the user finishes. The framework injects a ZertifikatWizardController
 * through Controller. OnLoad then sets it as the data source of the binding source, and three
 * read-only text boxes show its values. Window metadata reaches the framework through
 * GetSmartPartInfo, which delegates to the provider filled in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The attribute string matches the Name assigned at the end of InitializeComponent.
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.StepZusammenfassungView")]
    public class StepZusammenfassungView : UserControl, ISmartPartInfoProvider
    {
        /// <summary>
        /// Stays null until the framework injects the controller; OnLoad hands it to the binding
        /// source as is.
        /// </summary>
        private ZertifikatWizardController controller;
        /// <summary>
        /// The only item of infoProvider: its title is "{0}", its description is empty, and it has
        /// no accept or cancel button.
        /// </summary>
        private WindowSmartPartInfo windowSmartPartInfo1;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedTextBox txtBezeichnung;
        private ExtendedLabel extendedLabel3;
        private ExtendedLabel extendedLabel2;
        private ExtendedLabel extendedLabel1;
        private ExtendedLabel extendedLabel5;
        private ExtendedLabel extendedLabel4;
        private ExtendedTextBox extendedTextBox2;
        private ExtendedTextBox extendedTextBox1;
        /// <summary>
        /// Lives in the components container and starts bound to the controller type only, so the
        /// bindings can be created before any instance exists.
        /// </summary>
        private BindingSource bindingSourceStepZusammenfassung;
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wird vom Framework benötigt.
        /// </summary>
        SmartPartInfoProvider infoProvider;

        public StepZusammenfassungView()
        {
            // Creates infoProvider, so GetSmartPartInfo depends on this call having run.
            InitializeComponent();
        }

        /// <summary>
        /// Injected by the framework. OnLoad reads this field, so it has to be set before the
        /// control loads.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.NotCreatedAndRaiseException)]
        public ZertifikatWizardController Controller
        {
            get { return this.controller; }
            set { this.controller = value; }
        }


        protected override void OnLoad(EventArgs e)
        {
            // Runs first, so Load subscribers still see the binding source without a controller
            // instance.
            base.OnLoad(e);
            // The designer binds only to the controller type, so the read-only boxes stay empty
            // until the injected instance is set here. Their texts then come from
            // ZertifikatNameFree, PEMDateiname and PPKDateiname.
            bindingSourceStepZusammenfassung.DataSource = controller;
        }

        #region ISmartPartInfoProvider Member
        /// <summary>
        /// Wird vom Framework benötigt. 
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo( Type smartPartInfoType )
        {
            // Hands the request to the provider built in InitializeComponent, which holds
            // windowSmartPartInfo1.
            return infoProvider.GetSmartPartInfo( smartPartInfoType );
        }
        /// <summary>
        /// Wird vom Framework benötigt. 
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;
        /// <summary>
        /// Wird vom Framework benötigt. 
        /// </summary>
        private void FireRefreshSmartPartInfo()
        {
            // With no subscriber the event is null, and invoking it would throw a
            // NullReferenceException.
            if ( RefreshSmartPartInfo != null )
                RefreshSmartPartInfo( this, EventArgs.Empty );
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Wired to CurrentItemChanged in InitializeComponent; the body is empty, so item changes
        /// trigger nothing beyond the bindings' own refresh.
        /// </summary>
        private void bindingSourceStepZusammenfassung_CurrentItemChanged( object sender, EventArgs e )
        {

        }
        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                // The binding source was created inside this container, so it is disposed here
                // with it.
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the control's own resources are released
            // either way.
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepZusammenfassungView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedTextBox2 = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceStepZusammenfassung = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTextBox1 = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtBezeichnung = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStepZusammenfassung)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Title = "{0}";
            // 
            // infoProvider
            // 
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 6;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedTextBox2, 3, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedTextBox1, 3, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtBezeichnung, 3, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 1, 9);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 12;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // extendedTextBox2
            // 
            this.extendedTextBox2.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedTextBox2, 2);
            this.extendedTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceStepZusammenfassung, "PPKDateiname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTextBox2.Location = new System.Drawing.Point(120, 192);
            this.extendedTextBox2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTextBox2.Name = "extendedTextBox2";
            this.extendedTextBox2.ReadOnly = true;
            this.extendedTextBox2.Size = new System.Drawing.Size(670, 22);
            this.extendedTextBox2.TabIndex = 7;
            // 
            // bindingSourceStepZusammenfassung
            // 
            this.bindingSourceStepZusammenfassung.DataSource = typeof(ZertifikatWizardController);
            this.bindingSourceStepZusammenfassung.CurrentItemChanged += new System.EventHandler(this.bindingSourceStepZusammenfassung_CurrentItemChanged);
            // 
            // extendedTextBox1
            // 
            this.extendedTextBox1.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedTextBox1, 2);
            this.extendedTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceStepZusammenfassung, "PEMDateiname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTextBox1.Location = new System.Drawing.Point(120, 160);
            this.extendedTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTextBox1.Name = "extendedTextBox1";
            this.extendedTextBox1.ReadOnly = true;
            this.extendedTextBox1.Size = new System.Drawing.Size(670, 22);
            this.extendedTextBox1.TabIndex = 5;
            // 
            // txtBezeichnung
            // 
            this.txtBezeichnung.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtBezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceStepZusammenfassung, "ZertifikatNameFree", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBezeichnung.Location = new System.Drawing.Point(120, 128);
            this.txtBezeichnung.Margin = new System.Windows.Forms.Padding(0);
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.ReadOnly = true;
            this.txtBezeichnung.Size = new System.Drawing.Size(120, 22);
            this.txtBezeichnung.TabIndex = 3;
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Location = new System.Drawing.Point(10, 128);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(94, 22);
            this.extendedLabel3.TabIndex = 2;
            this.extendedLabel3.Text = "Bezeichnung:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel2
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel2, 4);
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(780, 56);
            this.extendedLabel2.TabIndex = 0;
            this.extendedLabel2.Text = resources.GetString("extendedLabel2.Text");
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 4);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 86);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(780, 32);
            this.extendedLabel1.TabIndex = 1;
            this.extendedLabel1.Text = "Bitte überprüfen Sie, ob Ihre eingegebenen Daten korrekt sind und klicken Sie dann" +
    " auf \"Fertig stellen\".";
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.Location = new System.Drawing.Point(10, 160);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(94, 22);
            this.extendedLabel5.TabIndex = 4;
            this.extendedLabel5.Text = "PEM-Datei:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.Location = new System.Drawing.Point(10, 192);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(94, 22);
            this.extendedLabel4.TabIndex = 6;
            this.extendedLabel4.Text = "PPK-Datei:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // StepZusammenfassungView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.StepZusammenfassungView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStepZusammenfassung)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
