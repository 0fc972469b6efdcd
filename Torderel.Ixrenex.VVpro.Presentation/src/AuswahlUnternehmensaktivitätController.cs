using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.StateModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class AuswahlUnternehmensaktivitätController : Controller
    {
        #region Private Vars

        public Hashtable treeData;

        private IMessageService messageService;

        private IResourceDataManager resourceDataManager;

        private ITorderelManager torderelManager;

        #endregion

        #region Public Properties

        public List<ExtendedTreeNode> TreeNodes { get; set; }

        public  int RowId { get; set; }

        public  string  Code { get; set; }

        #endregion

        #region Constructors

        [InjectionConstructor]
        public AuswahlUnternehmensaktivitätController(
            [ServiceDependency] IMessageService messageService,
            [ServiceDependency] IResourceDataManager resourceDataManager,
            [ServiceDependency] ITorderelManager torderelManager)
        {
            this.torderelManager = torderelManager;
            this.messageService = messageService;
            this.resourceDataManager = resourceDataManager;

            RowId = -1;
        }

        #endregion

        #region Public Methods


        [State("Torderel.Ixrenex.VVpro.StateKeys.Unternehmensaktivitaet.Tree")]
        public Hashtable TreeData
        {
            get
            {
                return treeData;
            }
            set
            {
                treeData = value;
                LoadTree();
            }
        }

        public List<ExtendedTreeNode> m_TreeNodeList = new List<ExtendedTreeNode>();
        

        /// <summary>
        /// Builds a three-level tree from flat keys: "i" (two digits) for sections, "i.j" for
        /// groups, "i.jk" for classes. Rebuilds both TreeNodes and m_TreeNodeList.
        /// </summary>
        private void LoadTree()
        {
            string padding;
            string text;
            Image tree_folder = resourceDataManager.Get<Image>("tree_folder");
            Image tree_leef = resourceDataManager.Get<Image>("tree_leef");
            List<ExtendedTreeNode> nodeList = new List<ExtendedTreeNode>();
            m_TreeNodeList.Clear();
            // Probes keys "00" to "100"; a single-digit index is padded with "0", so key "07" is
            // found but "7" is not.
            for (int i = 0; i <= 100; i++)
            {
                if (i < 10)
                    padding = "0";
                else
                    padding = "";
                text = (string)treeData[padding + i];
                if (text != null)
                {
                    ExtendedTreeNode Node = new ExtendedTreeNode(padding + i, padding + i + " " + (string)treeData[padding + i]);
                    Node.IsFolder = true;
                    Node.Image = tree_folder;
                    m_TreeNodeList.Add(Node);
                    ExtendedTreeNodesCollection Nodes = new ExtendedTreeNodesCollection(Node);
                    for (int j=0; j < 10; j++)
                    {
                        // Group keys carry exactly one digit after the dot, e.g. "01.1", so at
                        // most ten groups per section are probed.
                        text = (string)treeData[padding + i + "." + j];
                        if (text != null)
                        {
                            ExtendedTreeNode SubNode = new ExtendedTreeNode(padding + i + "." + j, padding + i + "." + j + " " + (string)treeData[padding + i + "." + j]);
                            SubNode.IsFolder = false;
                            SubNode.Image = tree_leef;
                            m_TreeNodeList.Add(SubNode);
                            ExtendedTreeNodesCollection SubNodes = new ExtendedTreeNodesCollection(SubNode);
                            for (int k = 0; k < 10; k++)
                            {
                                // Class keys append a second digit to the group key, e.g. "01.1"
                                // plus k=3 gives "01.13".
                                text = (string)treeData[padding + i + "." + j + k];
                                if (text != null)
                                {
                                    ExtendedTreeNode SubSubNode = new ExtendedTreeNode(padding + i + "." + j + k, padding + i + "." + j + k + " " + (string)treeData[padding + i + "." + j + k]);
                                    SubSubNode.IsFolder = false;
                                    SubSubNode.Image = tree_leef;
                                    // A group becomes a folder only once at least one class is
                                    // found under it; otherwise it stays a leaf.
                                    SubNode.Image = tree_folder;
                                    SubNode.IsFolder = true;
                                    m_TreeNodeList.Add(SubSubNode);
                                    SubNodes.Add(SubSubNode);
                                }
                               
                            }
                            Nodes.Add(SubNode);
                        }
                    }
                    nodeList.Add(Node);
                }
            }
            TreeNodes = new List<ExtendedTreeNode>();
            
            TreeNodes.AddRange(nodeList);
        }


        public bool AddNace(string Code, string Beschreibung)
        {
            List<structNACE> NaceNodes = new List<structNACE>();

            // A code shorter than five characters is a section or group; only keys of five or more
            // characters, e.g. "01.13", are detailed codes.
            if (Code.Length < 5)
            {
                foreach (var item in m_TreeNodeList)
                {
                    if (item.Key.Length >= 5)
                    {
                        // Code.Length is below five and Key.Length is at least five here, so
                        // Substring cannot run past the key. A key starting with "01.1" matches
                        // the group "01.1".
                        if (item.Key.Substring(0, Code.Length) == Code)
                        {
                            structNACE NodeToAdd = new structNACE { Code = item.Key };
                            // Strips the "code " prefix added when the node text was built,
                            // leaving only the description.
                            NodeToAdd.Beschreibung = item.Text.Replace(NodeToAdd.Code + " ", "");
                            // RowId stays -1 unless an existing row was loaded through
                            // LoadNACEfromVATRefundApp.
                            NodeToAdd.Id = RowId;
                            NaceNodes.Add(NodeToAdd);
                        }
                    }
                }
            }
            else
            {
                structNACE NodeToAdd = new structNACE { Code = Code, Beschreibung = Beschreibung, Id = RowId };
                NaceNodes.Add(NodeToAdd);

            }
            //Überprüfung 15 Nace.
            //Es können max 15 NACE Codes zugewiesen werden.
            Int32 NaceCodeCount = NaceNodes.Count + (Int32)((WorkItem)WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.CurNaceCount"];
            // Fifteen is allowed; only a total above fifteen is refused.
            if (NaceCodeCount > 15)
            {
                messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00071", 15);
                ((WorkItem)WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.CancelCloseNACE"] = true;
                return false;
            }
            ((WorkItem)WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.AddNACEToVATRefundApp"] = NaceNodes;
            return true;
        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.ShowNACEfromVATRefundApp", ThreadOption=ThreadOption.UserInterface)]
        public void LoadNACEfromVATRefundApp(object sender, StateChangedEventArgs e)
        {
            // The "as" cast gives null when the state holds no structNACE, so Code and RowId are
            // left unchanged.
            structNACE? NaceNodes = State["Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.ShowNACEfromVATRefundApp"] as structNACE?;
            if (NaceNodes.HasValue)
            {
                Code = NaceNodes.Value.Code;
                RowId = NaceNodes.Value.Id;
            }
        }


        #endregion

        #region Private Methods

        internal void NotFound()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00011");
        }

        internal void NoMoreFound()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00065");
        }


        #endregion
    }
}
