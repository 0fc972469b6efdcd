/*
 * A certificate wizard runs as a SmartPart view. OnLoad loads the certificate through the injected
 * controller, binds it, and adds five keyed tree nodes whose keys also name the step SmartParts it
 * creates. Selecting a node shows the matching step in the deck workspace and updates the heading
 * and buttons. Zurück and Weiter move the selection by list index, while Fertigstellen checks
 * name, PEM and PPK in turn, records the outcome in WorkItem state and publishes the saved
 * certificate. The PuttyGen topic handlers lock the controls while the external tool runs and
 * unlock them afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ConfigurationModel;
using NotPresentBehavior = Torderel.Framework.ObjectBuilder.NotPresentBehavior;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.ZertifikatWizardView")]
    public partial class ZertifikatWizardView : UserControl, ISmartPartInfoProvider
    {
        // Variablen
        private ZertifikatWizardController controller;

        #region Constructor
        /// <summary>
        /// Only the designer setup runs here; every use of the controller waits for OnLoad, because
        /// the injected property is not yet set while the constructor runs.
        /// </summary>
        public ZertifikatWizardView()
        {
            InitializeComponent();
        }
        #endregion

        #region Loaded
        /// <summary>
        /// The object builder assigns this property, and with CreateNew it builds a controller when
        /// none is found; OnLoad dereferences the field, so the view must come through the builder
        /// before it loads.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public ZertifikatWizardController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The certificate is loaded before binding so that the bound controls show the loaded
            // values.
            controller.LoadZertifikat();
            // This replaces the designer's type-only data source (typeof the controller) with the
            // live instance, so bindings read real values from here on.
            this.bindingSourceZertifikatWizard.DataSource = controller;
            // TreeView Informationen setzen
            this.treeZertifikatWizard.Nodes.Add("NameErstellen", "-> Name definieren");
            // The order of these Add calls is the step order that Zurück and Weiter walk by index,
            // and each key must equal a SmartPart key below and a GetNodeByKey key in the
            // Fertigstellen checks.
            this.treeZertifikatWizard.Nodes.Add("PEMWaehlen", "-> PEM-Datei wählen");
            this.treeZertifikatWizard.Nodes.Add("PPKErstellen", "-> PPK-Datei erstellen");
            this.treeZertifikatWizard.Nodes.Add("PPKWaehlen", "-> PPK-Datei wählen");
            this.treeZertifikatWizard.Nodes.Add("Zusammenfassung", "-> Zusammenfassung");
            // SmartParts holen
            this.controller.CreateSmartPart("NameErstellen", typeof(StepNameErstellenView));
            // Each step view is registered under the same key as its tree node, because
            // AfterSelect finds the view to show by looking up the selected node's key in
            // WorkItem.SmartParts.
            this.controller.CreateSmartPart("PEMWaehlen", typeof(StepPEMwaehlenView));
            this.controller.CreateSmartPart("PPKErstellen", typeof(StepPuttygenView));
            this.controller.CreateSmartPart("PPKWaehlen", typeof(StepPPKwaehlenView));
            this.controller.CreateSmartPart("Zusammenfassung", typeof(StepZusammenfassungView));

            // Icons entfernen
            this.treeZertifikatWizard.Image = null;
            this.treeZertifikatWizard.ExpandedImage = null;
            this.treeZertifikatWizard.SelectedImage = null;
            // The loop variable is typed as ExtendedTreeNode, so every entry in Nodes is cast to
            // that type; the null check skips empty entries instead of failing on them.
            foreach (ExtendedTreeNode node in this.treeZertifikatWizard.Nodes)
            {
                if (node != null)
                {
                    node.Image = null;
                    node.ExpandedImage = null;
                    node.SelectedImage = null;
                }
            }

            // Selecting the first node raises AfterSelect, which shows the first step, sets the
            // heading and disables Zurück. This runs last so that the SmartParts already exist for
            // the lookup.
            ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.GetNodeByKey("NameErstellen");
            eTreeNode.Selected = true;

        }
        #endregion

        #region SmartPart-Verwaltung
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Window settings such as modal, minimum size 700 x 500, and Abbrechen as the cancel
            // button come from windowSmartPartInfo1 in the info provider.
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            // The handler is copied first so that an unsubscribe between the check and the call
            // cannot leave a null delegate.
            EventHandler handler = RefreshSmartPartInfo;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion

        #region Betriebsfunktionen

        #region Fenstersteuerung
        /// <summary>
        /// Only the first entry of SelectedNodes is read. For example, the node text "-&gt;
        /// PEM-Datei wählen" becomes the heading "PEM-Datei wählen" once the "-&gt; " prefix is
        /// removed.
        /// </summary>
        private void treeEinstellungen_AfterSelect(object sender, ExtendedTreeEventArgs e)
        {
            if (this.treeZertifikatWizard.SelectedNodes.Count > 0)
            {
                // Überschrift auf den Text setzen
                labelUeberschrift.Text = treeZertifikatWizard.SelectedNodes[0].Text.Replace("-> ", "");
                // A node with an empty key shows no step view, but the heading and buttons are
                // still updated below.
                if (!string.IsNullOrEmpty(treeZertifikatWizard.SelectedNodes[0].Key))
                {
                    // The workspace name "deckWorkspace" must match the name of the DeckWorkspace
                    // control set in InitializeComponent.
                    ISmartPart smartPart = controller.WorkItem.SmartParts[treeZertifikatWizard.SelectedNodes[0].Key];
                    IWorkspace workspace = controller.WorkItem.Workspaces["deckWorkspace"];
                    workspace.Show(smartPart);
                }

                // Zurück is keyed to NameErstellen by name, not by position, so a different first
                // node would leave Zurück enabled at index 0.
                if (this.treeZertifikatWizard.SelectedNodes[0].Key == "NameErstellen")
                {
                    btnZurueck.Enabled = false;

                }
                else
                    btnZurueck.Enabled = true;

                if (this.treeZertifikatWizard.SelectedNodes[0].Key == "Zusammenfassung")
                {
                    btnWeiter.Enabled = false;
                    // Fertigstellen is only enabled here and after PuttyGen exits. No branch on
                    // this page disables it again, so once enabled it stays enabled when the user
                    // moves back.
                    btnFertigstellen.Enabled = true;
                }
                else
                {
                    // Weiter is enabled on every step except Zusammenfassung, whichever way that
                    // step was reached.
                    btnWeiter.Enabled = true;
                }

            }

            // Bindings are refreshed on every selection, including when SelectedNodes is empty.
            controller.UpdateDataBindings();
        }

        // zurückgehen
        private void btnZurueck_Click(object sender, EventArgs e)
        {
            // The scan stops at the first selected node. With PPKErstellen selected (index 2),
            // PEMWaehlen (index 1) is selected instead, which raises AfterSelect. The return stops
            // the loop once the selection has changed; with nothing selected, nothing happens.
            for (int i = 0; i < this.treeZertifikatWizard.Nodes.Count; ++i)
            {
                ExtendedTreeNode node = this.treeZertifikatWizard.Nodes[i];
                if (node.Selected)
                {
                    // Zurück is disabled on the first node (NameErstellen), which keeps i - 1 at
                    // zero or above. Reordering the nodes requires moving that check as well.
                    ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.Nodes[i - 1];
                    eTreeNode.Selected = true;
                    return;
                }
            }
        }

        // weitermachen
        private void btnWeiter_Click(object sender, EventArgs e)
        {   
            // This mirrors Zurück: with PEMWaehlen at index 1 selected, PPKErstellen at index 2 is
            // selected next, and return ends the loop after the selection moves.
            for (int i = 0; i < this.treeZertifikatWizard.Nodes.Count; ++i)
            {
                ExtendedTreeNode node = this.treeZertifikatWizard.Nodes[i];
                if (node.Selected)
                {
                    // Weiter is disabled on the last node (Zusammenfassung) by the AfterSelect
                    // handler; that keeps i + 1 inside the node list. Enabling the button on the
                    // last step would index past the end.
                    ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.Nodes[i + 1];
                    eTreeNode.Selected = true;
                    return;
                }
            }
        }
        #endregion

        #region Zertifikat fertigstellen
        // fertigstellen

        private void btnFertigstellen_Click(object sender, EventArgs e)
        {
            // Checks run in step order (name, PEM, PPK), so only the first missing entry is
            // selected and reported. Each failure sets WizardMandatoryFailed in the WorkItem
            // state, and a complete set clears it again.
            if (string.IsNullOrEmpty(controller.ZertifikatNameFree))
            {
                // Selecting the node first means the name step is already shown when NameMessage
                // runs.
                ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.GetNodeByKey("NameErstellen");
                eTreeNode.Selected = true;
                controller.NameMessage();
                // The same state key string is written in all four branches; readers of the
                // WorkItem state must use exactly this text.
                controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardMandatoryFailed"] = true;
            }
            else if (string.IsNullOrEmpty(controller.PEMDateiname))
            {
                ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.GetNodeByKey("PEMWaehlen");
                eTreeNode.Selected = true;
                controller.PEMMessage();
                controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardMandatoryFailed"] = true;
            }
            else if (string.IsNullOrEmpty(controller.PPKDateiname))
            {
                // A missing PPK file leads to the PPKWaehlen step, not PPKErstellen.
                ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.GetNodeByKey("PPKWaehlen");
                eTreeNode.Selected = true;
                controller.PPKMessage();
                controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardMandatoryFailed"] = true;
            }
            else
            {
                // WizardFertigstellen is set before the certificate is published, so subscribers
                // of ZertifikatSetzenEvent already see the finished state.
                controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardFertigstellen"] = true;
                controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardMandatoryFailed"] = false;
                // Both state flags are written before this call, so they are set even when no
                // handler is subscribed and the event is not raised.
                this.FireZertifikatSetzenEvent(controller.SaveZertifikat());
            }
        }
        #endregion

        #region Events

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Zertifikate.UpdateZertifikatVerwaltung")]
        public event EventHandler<DataEventArgs<int>> UpdateZertifikatVerwaltungEvent;
        /// <summary>
        /// Fires UpdateZertifikatVerwaltungEvent
        /// </summary>
        public void FireUpdateZertifikatVerwaltungEvent()
        {
            // Copying the delegate first means an unsubscribe after the null check cannot leave a
            // null delegate to call.
            EventHandler<DataEventArgs<int>> eventHandler = UpdateZertifikatVerwaltungEvent;
            if (eventHandler != null)
            {
                // Handlers receive the event name as sender and null as arguments, so subscribers
                // must not read e.Data.
                eventHandler("UpdateZertifikatVerwaltungEvent", null);
            }
        }

        /// <summary>
        /// The topic string in EventPublication is what links this event to subscribers elsewhere;
        /// renaming the event member does not change the link, but changing the string does.
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Beleg.Einstellungen.ZertifikatSetzen")]
        public event EventHandler<DataEventArgs<structZertifikatWizardMaske>> ZertifikatSetzenEvent;
        /// <summary>
        /// Fires ZertifikatSetzenEvent
        /// </summary>
        public void FireZertifikatSetzenEvent(structZertifikatWizardMaske structZertifikat)
        {
            EventHandler<DataEventArgs<structZertifikatWizardMaske>> eventHandler = ZertifikatSetzenEvent;
            if (eventHandler != null)
            {

                DataEventArgs<structZertifikatWizardMaske> eventArgs =
                    new DataEventArgs<structZertifikatWizardMaske>(structZertifikat);
                // The sender here is the event name string, not this view.
                eventHandler("ZertifikatSetzenEvent", eventArgs);
            }
        }

        /// <summary>
        /// With no thread option, this handler runs on whatever thread publishes the topic.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenStarted")]
        public void OnPuttyGenStarted(object sender, EventArgs e)
        {
            // While PuttyGen runs, the tree and every button are locked so the step cannot change
            // and the dialog cannot be closed.
            this.treeZertifikatWizard.Enabled = false;
            this.btnAbbrechenBeenden.Enabled = false;
            this.btnFertigstellen.Enabled = false;
            this.btnWeiter.Enabled = false;
            this.btnZurueck.Enabled = false;
        }

        /// <summary>
        /// This subscription asks for the UI thread because the handler changes controls. The
        /// Started handler requests no thread option.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Zertifikate.PuttyGenExited", ThreadOption.UserInterface)]
        public void OnPuttyGenExited(object sender, EventArgs e)
        {
            // Focus comes back to the view after the external tool ends, before the controls are
            // enabled again.
            this.Focus();
            this.treeZertifikatWizard.Enabled = true;
            this.btnAbbrechenBeenden.Enabled = true;
            // After PuttyGen exits, every button is re-enabled whatever the current step,
            // including Zurück on the first step and Weiter on the last.
            this.btnFertigstellen.Enabled = true;
            this.btnWeiter.Enabled = true;
            this.btnZurueck.Enabled = true;
        }
        #endregion

        #endregion

        /// <summary>
        /// ActiveNode is read only when the click left nothing selected, and selecting it raises
        /// AfterSelect, which shows its step again.
        /// </summary>
        private void treeZertifikatWizard_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking empty tree space can leave nothing selected; the active node is then
            // reselected so that a step is always shown. If ActiveNode is null, this throws.
            if (this.treeZertifikatWizard.SelectedNodes.Count == 0)
            {
                ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.ActiveNode;
                eTreeNode.Selected = true;
            }
        }

        /// <summary>
        /// This repeats the MouseClick logic for double clicks, so a double click on empty space
        /// does not leave the wizard without a selected step.
        /// </summary>
        private void treeZertifikatWizard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.treeZertifikatWizard.SelectedNodes.Count == 0)
            {
                ExtendedTreeNode eTreeNode = this.treeZertifikatWizard.ActiveNode;
                eTreeNode.Selected = true;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding source, since that was created with it in
            // InitializeComponent, so disposing it here releases that binding source as well.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZertifikatWizardView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnAbbrechenBeenden = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.labelUeberschrift = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.deckWorkspace = new Torderel.Framework.Windows.Forms.DeckWorkspace();
            this.treeZertifikatWizard = new Torderel.Framework.Windows.Controls.ExtendedTree();
            this.btnFertigstellen = new System.Windows.Forms.Button();
            this.btnWeiter = new System.Windows.Forms.Button();
            this.btnZurueck = new System.Windows.Forms.Button();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.bindingSourceZertifikatWizard = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceZertifikatWizard)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechenBeenden;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(700, 500);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Title = "Zertifikaterstellung";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnAbbrechenBeenden
            // 
            this.btnAbbrechenBeenden.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechenBeenden.Location = new System.Drawing.Point(710, 562);
            this.btnAbbrechenBeenden.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechenBeenden.Name = "btnAbbrechenBeenden";
            this.btnAbbrechenBeenden.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechenBeenden.TabIndex = 6;
            this.btnAbbrechenBeenden.Text = "Abbrechen";
            this.btnAbbrechenBeenden.UseVisualStyleBackColor = true;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 12;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.labelUeberschrift, 3, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.deckWorkspace, 3, 2);
            this.extendedTableLayoutPanel1.Controls.Add(this.treeZertifikatWizard, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnFertigstellen, 8, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechenBeenden, 10, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnWeiter, 6, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnZurueck, 4, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 4);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 6;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // labelUeberschrift
            // 
            this.labelUeberschrift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.labelUeberschrift, 8);
            this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUeberschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUeberschrift.Location = new System.Drawing.Point(195, 10);
            this.labelUeberschrift.Margin = new System.Windows.Forms.Padding(0);
            this.labelUeberschrift.Name = "labelUeberschrift";
            this.labelUeberschrift.Size = new System.Drawing.Size(595, 40);
            this.labelUeberschrift.TabIndex = 1;
            this.labelUeberschrift.Text = "Überschrift";
            this.labelUeberschrift.TextAlign = Torderel.Framework.Windows.Controls.Alignment.MiddleLeft;
            this.labelUeberschrift.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // deckWorkspace
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.deckWorkspace, 8);
            this.deckWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deckWorkspace.Location = new System.Drawing.Point(195, 50);
            this.deckWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.deckWorkspace.Name = "deckWorkspace";
            this.deckWorkspace.Size = new System.Drawing.Size(595, 502);
            this.deckWorkspace.TabIndex = 2;
            this.deckWorkspace.TabStop = false;
            this.deckWorkspace.Text = "deckWorkspace1";
            this.deckWorkspace.WorkItem = null;
            this.deckWorkspace.WorkspaceManager = null;
            // 
            // treeZertifikatWizard
            // 
            this.treeZertifikatWizard.CommandBarHost = null;
            this.treeZertifikatWizard.DeleteQuestionMessage = null;
            this.treeZertifikatWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeZertifikatWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeZertifikatWizard.LocalUpdateActionRoutes = true;
            this.treeZertifikatWizard.Location = new System.Drawing.Point(10, 10);
            this.treeZertifikatWizard.Margin = new System.Windows.Forms.Padding(0);
            this.treeZertifikatWizard.Name = "treeZertifikatWizard";
            this.extendedTableLayoutPanel1.SetRowSpan(this.treeZertifikatWizard, 2);
            this.treeZertifikatWizard.Size = new System.Drawing.Size(175, 542);
            this.treeZertifikatWizard.TabIndex = 0;
            this.treeZertifikatWizard.TreeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeContextMenu";
            this.treeZertifikatWizard.TreeNodeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeNodeContextMenu";
            this.treeZertifikatWizard.AfterSelect += new Torderel.Framework.Windows.Controls.ExtendedTreeEventHandler(this.treeEinstellungen_AfterSelect);
            this.treeZertifikatWizard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeZertifikatWizard_MouseClick);
            this.treeZertifikatWizard.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeZertifikatWizard_MouseDoubleClick);
            // 
            // btnFertigstellen
            // 
            this.btnFertigstellen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFertigstellen.Location = new System.Drawing.Point(620, 562);
            this.btnFertigstellen.Margin = new System.Windows.Forms.Padding(0);
            this.btnFertigstellen.Name = "btnFertigstellen";
            this.btnFertigstellen.Size = new System.Drawing.Size(80, 23);
            this.btnFertigstellen.TabIndex = 5;
            this.btnFertigstellen.Text = "&Fertig stellen";
            this.btnFertigstellen.UseVisualStyleBackColor = true;
            this.btnFertigstellen.Click += new System.EventHandler(this.btnFertigstellen_Click);
            // 
            // btnWeiter
            // 
            this.btnWeiter.Location = new System.Drawing.Point(518, 562);
            this.btnWeiter.Margin = new System.Windows.Forms.Padding(0);
            this.btnWeiter.Name = "btnWeiter";
            this.btnWeiter.Size = new System.Drawing.Size(80, 23);
            this.btnWeiter.TabIndex = 4;
            this.btnWeiter.Text = "&Weiter >";
            this.btnWeiter.UseVisualStyleBackColor = true;
            this.btnWeiter.Click += new System.EventHandler(this.btnWeiter_Click);
            // 
            // btnZurueck
            // 
            this.btnZurueck.Location = new System.Drawing.Point(428, 562);
            this.btnZurueck.Margin = new System.Windows.Forms.Padding(0);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new System.Drawing.Size(80, 23);
            this.btnZurueck.TabIndex = 3;
            this.btnZurueck.Text = "< &Zurück";
            this.btnZurueck.UseVisualStyleBackColor = true;
            this.btnZurueck.Click += new System.EventHandler(this.btnZurueck_Click);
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
            this.helpButton1.TabIndex = 7;
            // 
            // bindingSourceZertifikatWizard
            // 
            this.bindingSourceZertifikatWizard.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.ZertifikatWizardController);
            // 
            // ZertifikatWizardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.ZertifikatWizardView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceZertifikatWizard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private System.Windows.Forms.Button btnAbbrechenBeenden;
        /// <summary>
        /// Its data source is a type at design time and becomes the controller instance in OnLoad.
        /// </summary>
        private BindingSource bindingSourceZertifikatWizard;
        private WindowSmartPartInfo windowSmartPartInfo1;
        private ExtendedLabel labelUeberschrift;
        /// <summary>
        /// AfterSelect looks this workspace up by its Name, "deckWorkspace", through
        /// WorkItem.Workspaces, so the control name and that lookup string must stay the same.
        /// </summary>
        private DeckWorkspace deckWorkspace;
        private ExtendedTree treeZertifikatWizard;
        private Button btnFertigstellen;
        private Button btnWeiter;
        private Button btnZurueck;
        private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
        /// <summary>
        /// Holds windowSmartPartInfo1, which GetSmartPartInfo passes on to the host.
        /// </summary>
        private SmartPartInfoProvider infoProvider;
        private System.ComponentModel.IContainer components = null;
    }

}
