/*
 * A reference-number prompt that shows as a modal dialog and, on OK, has the injected controller
 * create a correction application before ending the WorkItem. The text box is bound to the
 * controller's Referenznummer through a BindingSource. That source gets only the controller type
 * at design time and the instance in OnLoad. Cancel ends the WorkItem without touching the
 * controller's state. The framework must set Controller before OnLoad and before any button click,
 * because those paths use it directly.
 */
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Framework.Messages;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Shown as a modal window of fixed size 540x380, because the minimum, maximum and start size
    /// in windowSmartPartInfo1 are equal.
    /// </summary>
    [SmartPart(VVproSmartPartKeys.AntragReferenznummerAbfrageView)]
    public class AntragReferenznummerAbfrageView : UserControl, ISmartPartInfoProvider
    {
        #region Felder
        /// <summary>
        /// Stays null until the framework assigns it through the Controller property. Nothing in
        /// this class creates it.
        /// </summary>
        private AntragReferenznummerAbfrageController controller = null;
        /// <summary>
        /// Owns the BindingSource, which is created with this container, so Dispose(true) releases
        /// it through the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The text box writes to Referenznummer on this source in OnPropertyChanged mode, so each
        /// keystroke reaches the controller.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceAntragReferenznummerAbfrage;
        /// <summary>
        /// Reaches callers only because InitializeComponent adds it to infoProvider's Items, where
        /// GetSmartPartInfo looks it up.
        /// </summary>
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox extendedTextBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        /// <summary>
        /// Holds windowSmartPartInfo1 as its only item.
        /// </summary>
        private Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;

        #endregion

        #region Öffentliche Konstruktoren
        /// <summary>
        /// Builds the controls only; the controller is not yet available here.
        /// </summary>
        public AntragReferenznummerAbfrageView()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Öffentliche Properties und Events
        /// <summary>
        /// Gets/sets the Controller.
        /// Diese Property wird vom Framework gesetzt
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public AntragReferenznummerAbfrageController Controller
        {
            get
            {
                return this.controller;
            }
            // Only stores the instance. The BindingSource reads it once in OnLoad, so an
            // assignment after loading does not change what the text box is bound to.
            set
            {
                this.controller = value;
            }
        }
        #endregion

        #region Geschützte Methoden
        /// <summary>
        /// Bei erstmaliger Anzeige die SmartPartInfo aktualisieren und den Controller an die BindingSource binden
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised before the binding is set, so a subscriber that calls GetSmartPartInfo gets
            // the window settings from InitializeComponent.
            this.FireRefreshSmartPartInfo();
            // The framework injects the controller after construction, so the instance is bound
            // only here; until then the designer's type-only DataSource supplies just the column
            // schema.
            this.bindingSourceAntragReferenznummerAbfrage.DataSource = this.controller;
        }
        #endregion

        #region Implementierung von ISmartPartInfoProvider
        /// <summary>
        /// Diese Methode liefert die Smart Part Information über das Steuerelement
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // infoProvider holds windowSmartPartInfo1, which carries the title, modality and size
            // of this dialog.
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// Event RefreshSmartPartInfo
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        #endregion

        #region Private Methoden
        /// <summary>
        /// Raises RefreshSmartPartInfo with this control as sender; with no subscribers it does
        /// nothing.
        /// </summary>
        private void FireRefreshSmartPartInfo()
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a NullReferenceException.
            EventHandler handler = this.RefreshSmartPartInfo;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wird dies ausgelöst, so beendet sich der aktive WorkItem
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Nothing is written to the state here, so cancelling never triggers a correction
            // application.
            this.controller.WorkItem.Terminate();
        }

        /// <summary>
        /// Nach dem Klick auf OK wird die Erzeugung eines Korrekturantrags ausgelöst und der aktive WorkItem beendet
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The binding uses OnPropertyChanged, so the controller already holds the typed text
            // even if the text box still has focus. The state write must come before Terminate
            // ends the WorkItem.
            this.controller.KorrekturantragErzeugen();
            // Terminate runs after the state write, as on the cancel path but without that write.
            this.controller.WorkItem.Terminate();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the BindingSource registered with it; when
            // disposing is false, managed parts are left to their own finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AntragReferenznummerAbfrageView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedTextBox1 = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceAntragReferenznummerAbfrage = new System.Windows.Forms.BindingSource(this.components);
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragReferenznummerAbfrage)).BeginInit();
            this.SuspendLayout();
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            ((Torderel.Framework.Windows.Forms.SmartPartInfo)(this.windowSmartPartInfo1)).Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MaximumSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(540, 380));
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(540, 380));
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(540, 380));
            this.windowSmartPartInfo1.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((Torderel.Framework.Windows.Forms.SmartPartInfo)(this.windowSmartPartInfo1)).Title = "Referenznummer festlegen";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            this.extendedTableLayoutPanel1.ColumnCount = 9;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedTextBox1, 3, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOK, 5, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 7, 11);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 13;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(540, 380);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel5, 7);
            this.extendedLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel5.Location = new System.Drawing.Point(10, 198);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(520, 60);
            this.extendedLabel5.TabIndex = 2;
            this.extendedLabel5.Text = resources.GetString("extendedLabel5.Text");
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel4, 7);
            this.extendedLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel4.Location = new System.Drawing.Point(10, 162);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(520, 32);
            this.extendedLabel4.TabIndex = 1;
            this.extendedLabel4.Text = "Bsp.: DE1000000123456789";
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel3, 7);
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.Location = new System.Drawing.Point(10, 98);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(520, 60);
            this.extendedLabel3.TabIndex = 1;
            this.extendedLabel3.Text = resources.GetString("extendedLabel3.Text");
            this.extendedTextBox1.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.extendedTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceAntragReferenznummerAbfrage, "Referenznummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.extendedTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTextBox1.Location = new System.Drawing.Point(125, 280);
            this.extendedTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTextBox1.Name = "extendedTextBox1";
            this.extendedTextBox1.Size = new System.Drawing.Size(135, 22);
            this.extendedTextBox1.TabIndex = 2;
            // 
            // bindingSourceAntragReferenznummerAbfrage
            // 
            this.bindingSourceAntragReferenznummerAbfrage.DataSource = typeof(AntragReferenznummerAbfrageController);
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(10, 280);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(105, 28);
            this.extendedLabel2.TabIndex = 1;
            this.extendedLabel2.Text = "Referenznummer:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 7);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(520, 84);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = resources.GetString("extendedLabel1.Text");
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(366, 342);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(450, 342);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 4;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // AntragReferenznummerAbfrageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.AntragReferenznummerAbfrageView";
            this.Size = new System.Drawing.Size(540, 380);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragReferenznummerAbfrage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
