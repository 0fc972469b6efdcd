using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework;
using Torderel.Framework.Data;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.AuswahlUnternehmensaktivitätView")]
    [ActionContext("View")]
    public partial class AuswahlUnternehmensaktivitätView : UserControl, ISmartPartInfoProvider
    {
        AuswahlUnternehmensaktivitätController controller;
        List<String> m_SearchResult = new List<string>();

        public AuswahlUnternehmensaktivitätView()
        {
            InitializeComponent();
        }

        #region ### Action Management ### not (yet) manual editable!

        ///<copydoc cref="T:Torderel.Framework.ActionModel.ActionContextAttribute" />
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;
        ///<copydoc cref="T:Torderel.Framework.ActionModel.ActionContextAttribute" />
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;
        #endregion

        private void InitTreeContextMenu()
        {
            treeUnternehmensaktivitaet.OwnContextMenu = true;

            // The context menu is resolved through the controller's WorkItem, so this has to run
            // after the controller is injected, which is why it is called at the end of OnLoad.
            treeUnternehmensaktivitaet.OwnerWorkItem = this.controller.WorkItem;

            treeUnternehmensaktivitaet.TreeContextMenuKey = "vvTreeContextMenu";
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public AuswahlUnternehmensaktivitätController Controller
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
        #region ### Entry/Leave-Events ### not (yet) manual editable!
        ///<copydoc cref="M:System.Windows.Forms.Control.OnLoad(System.EventArgs)" />
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // The binding source only holds the controller type from the designer, so the live
            // instance is set here before the bound code box shows a value.
            this.bindingSourceAuswahlUnternehmensaktivität.DataSource = this.controller;

            foreach(ExtendedTreeNode nd in this.controller.TreeNodes)
            {
                treeUnternehmensaktivitaet.Nodes.Add(nd);
            }

            treeUnternehmensaktivitaet.SelectionType = ExtendedTree.SelectType.Single;

            treeUnternehmensaktivitaet.SingleClickMode = true;
            treeUnternehmensaktivitaet.SingleClickExecution = true;

            // Expanding everything first and then collapsing leaves either a fully collapsed tree
            // or one showing just the path to the preselected code.
            treeUnternehmensaktivitaet.ExpandAll();

            // This repeats the lookup from the text-changed handler, because the handler only acts
            // while txtEingabe has focus and the bound Code value is already present on load.
            if (String.IsNullOrEmpty(txtEingabe.Text))
                treeUnternehmensaktivitaet.CollapseAll();
            else
            {
                ExtendedTreeNode node = treeUnternehmensaktivitaet.GetNodeByKey(txtEingabe.Text);

                // A typed code is tried as written first, then with the dots removed, so "02.10"
                // also finds a node keyed "0210".
                if (node == null)
                    node = treeUnternehmensaktivitaet.GetNodeByKey(txtEingabe.Text.Replace(".", ""));

                if (node != null)
                {
                    treeUnternehmensaktivitaet.CollapseAll();
                    node.Expand();
                    node.Selected = true;
                }
            }
            InitTreeContextMenu();
        }

        ///<copydoc cref="M:System.Windows.Forms.Control.OnEnter(System.EventArgs)" />
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            EventHandler<ActionContextEventArgs> handler = ActivateActionContext;
            if (handler != null)
            { handler(this, new ActionContextEventArgs(this)); }
        }
        ///<copydoc cref="M:System.Windows.Forms.Control.OnLeave(System.EventArgs)" />
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            EventHandler<ActionContextEventArgs> handler = DeactivateActionContext;
            if (handler != null)
            { handler(this, new ActionContextEventArgs(this)); }
        }
        #endregion
        #region### Info management ### not (yet) manual editable!
        /// <param name="smartPartInfoType"></param>
        /// <returns></returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        /// <remarks>
        /// For dynamic info pupulation please use this event
        /// </remarks>
        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo()
        {
            EventHandler handler = RefreshSmartPartInfo;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion

        private void extendedTextBox1_TextChanged(object sender, EventArgs e)
        {
            // The box is bound to the controller's Code property, and this handler also sets it
            // when a node is picked. The focus check keeps those programmatic changes from running
            // the lookup again.
            if (this.txtEingabe.Focused)
            {
                if (String.IsNullOrEmpty(txtEingabe.Text))
                    treeUnternehmensaktivitaet.CollapseAll();
                else
                {
                    ExtendedTreeNode node = treeUnternehmensaktivitaet.GetNodeByKey(txtEingabe.Text);

                    if (node == null)
                        node = treeUnternehmensaktivitaet.GetNodeByKey(txtEingabe.Text.Replace(".", ""));

                    if (node != null)
                    {
                        treeUnternehmensaktivitaet.CollapseAll();
                        node.Expand();
                        node.Selected = true;
                    }
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ExtendedTreeNode node = this.treeUnternehmensaktivitaet.ActiveNode;

            // Without an active node nothing is passed to the controller, although btnOK still
            // carries DialogResult.OK.
            if (node == null)
                return;

            String code = node.Key;

            String text = node.Text;

            // The node text holds the code, a space and the description, so removing "code "
            // leaves the description. For key "02.10" and text "02.10 Forestry" the result is
            // "Forestry". Every occurrence is removed, not only the leading one.
            text = text.Replace(code + " ", "");

            this.controller.AddNace(code, text);
        }

        private void extendedTextBox1_TextChanged_1(object sender, EventArgs e)
        {
            this.btnSuchen.Text = "&Suchen";
        }

        private void btnSuchen_Click(object sender, EventArgs e)
        {
            this.Volltextsuche();
        }

        private void txtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.Volltextsuche();
            }
        }

        /// <summary>
        /// The search button's caption doubles as the search state: "&amp;Suchen" means start a new
        /// search, "&amp;Weitersuchen" means step to the next stored hit. Editing txtSuchen resets
        /// the caption, so the next run starts over.
        /// </summary>
        private void Volltextsuche()
        {
            string text = this.txtSuchen.Text;

            // Reached with an empty hit list while the caption is still "&Weitersuchen", the
            // matches are used up: the user is told, the tree collapses, the code field is cleared
            // and the caption returns to "&Suchen".
            if (this.btnSuchen.Text == "&Suchen" || this.m_SearchResult.Count==0)
            {

                if (this.btnSuchen.Text != "&Weitersuchen")
                {
                    this.m_SearchResult.Clear();

                    // Matching is a case-insensitive substring test on the node text over the
                    // controller's flat node list, so hits keep that list's order. An empty search
                    // string matches every node.
                    foreach (ExtendedTreeNode node in this.controller.m_TreeNodeList)
                    {
                        if (node.Text.ToUpperInvariant().Contains(text.ToUpperInvariant()))
                        {
                            this.m_SearchResult.Add(node.Key);
                        }
                    }

                    if (this.m_SearchResult.Count > 0)
                    {
                        ExtendedTreeNode node = treeUnternehmensaktivitaet.GetNodeByKey(this.m_SearchResult[0]);

                        if (node != null)
                        {
                            treeUnternehmensaktivitaet.CollapseAll();
                            node.Expand();
                            node.Selected = true;

                            this.txtEingabe.Text = node.Key;
                        }
                        // Each shown hit is taken off the front of the list, so m_SearchResult
                        // only ever holds the hits not yet shown. With three matches the first
                        // search shows one and keeps two, and after two "search next" runs the
                        // list is empty.
                        this.m_SearchResult.Remove(this.m_SearchResult[0]);
                        this.btnSuchen.Text = "&Weitersuchen";
                    }
                    else
                    {
                        this.controller.NotFound();
                    }
                }
                else
                {
                    this.controller.NoMoreFound();
                    treeUnternehmensaktivitaet.CollapseAll();
                    this.txtEingabe.Text = "";
                    this.btnSuchen.Text = "&Suchen";

                }
            }
            else
            {
                // Only reached when the caption is "&Weitersuchen" and at least one hit remains,
                // so index 0 exists.
                ExtendedTreeNode node = treeUnternehmensaktivitaet.GetNodeByKey(this.m_SearchResult[0]);

                if (node != null)
                {
                    treeUnternehmensaktivitaet.CollapseAll();
                    node.Expand();
                    node.Selected = true;

                    this.txtEingabe.Text = node.Key;

                }
                this.m_SearchResult.Remove(this.m_SearchResult[0]);

            }

        }

        private void treeUnternehmensaktivitaet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.treeUnternehmensaktivitaet.Focused)
                {
                    ExtendedTreeNode node = treeUnternehmensaktivitaet.GetNodeFromPoint(e.Location);

                    // Acting only on a node that is already selected keeps the click from taking
                    // the key of a node the click did not select. The click then copies the code
                    // and toggles the node open or closed.
                    if (node != null && node.Selected)
                    {
                        this.txtEingabe.Text = node.Key;
                        if (node.Expanded)
                            node.Collapse();
                        else
                            node.Expand();
                    }
                }
            }
        }

        private void treeUnternehmensaktivitaet_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.treeUnternehmensaktivitaet.Focused)
                {
                    ExtendedTreeNode node = treeUnternehmensaktivitaet.GetNodeFromPoint(e.Location);

                    if (node != null && node.Selected)
                    {
                        this.txtEingabe.Text = node.Key;
                        // A double click on a selected node confirms directly, going through the
                        // same OK path as the button.
                        btnOK.PerformClick();
                    }
                }
            }
        }
    }
}
