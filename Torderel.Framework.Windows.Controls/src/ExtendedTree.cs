/*
 * Wraps a WinForms TreeView in a user control whose nodes are ExtendedTreeNode objects, found by
 * key through the TreeNode Name. Nodes added through the tree's Nodes collection get image keys:
 * ApplyImages walks the node and its children, and ImageKey registers each distinct Image object
 * once in the inner tree's image list. The tree's own Image and SelectedImage serve as defaults
 * for nodes that have none. Selection, key and mouse events of the inner tree are passed on as the
 * control's own events, and with SingleClickMode a click on a node selects it.
 */
namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Torderel.Framework.PresentationModel.CommandBars;
    using Torderel.Framework.WorkItemModel;

    /// <summary>A node of an <see cref="ExtendedTree"/>, found by its key.</summary>
    public class ExtendedTreeNode : TreeNode
    {
        public ExtendedTreeNode()
        {
        }

        public ExtendedTreeNode(string key, string text)
            : base(text)
        {
            // The key is stored in Name, so TreeNodeCollection's string indexer and Find work on
            // it.
            this.Name = key;
        }

        /// <summary>
        /// This is another name for Name. With duplicate keys, lookups by key return the first
        /// match.
        /// </summary>
        public string Key
        {
            get => this.Name;
            set => this.Name = value;
        }

        public bool IsFolder { get; set; }

        public Image Image { get; set; }

        public Image ExpandedImage { get; set; }

        public Image SelectedImage { get; set; }

        public bool Expanded => this.IsExpanded;

        public bool Selected
        {
            // False while the node is not in a tree.
            get => this.TreeView != null && this.TreeView.SelectedNode == this;
            set
            {
                // Only true is acted on. False leaves the selection as it is, and a node not yet
                // in a tree ignores the call.
                if (value && this.TreeView != null)
                {
                    this.TreeView.SelectedNode = this;
                }
            }
        }
    }

    /// <summary>The child nodes of a tree or of a node.</summary>
    public class ExtendedTreeNodesCollection : IEnumerable
    {
        /// <summary>
        /// All operations go to this wrapped collection, so this class keeps no node state of its
        /// own.
        /// </summary>
        private readonly TreeNodeCollection nodes;

        /// <summary>
        /// Null when the collection is built from a node through the public constructor; Add then
        /// inserts the node without assigning image keys.
        /// </summary>
        private readonly ExtendedTree tree;

        public ExtendedTreeNodesCollection(TreeNode parent)
        {
            this.nodes = parent.Nodes;
        }

        internal ExtendedTreeNodesCollection(ExtendedTree tree, TreeNodeCollection nodes)
        {
            this.tree = tree;
            this.nodes = nodes;
        }

        public int Count => this.nodes.Count;

        /// <summary>
        /// The cast throws InvalidCastException if a plain TreeNode sits at that index.
        /// </summary>
        public ExtendedTreeNode this[int index] => (ExtendedTreeNode)this.nodes[index];

        /// <summary>
        /// Looks up by Name, which is the node key; a key that is not present gives null.
        /// </summary>
        public ExtendedTreeNode this[string key] => (ExtendedTreeNode)this.nodes[key];

        public ExtendedTreeNode Add(ExtendedTreeNode node)
        {
            // Images are resolved when the node is added. Image properties changed later on the
            // node or the tree do not update its image keys.
            this.nodes.Add(node);
            this.tree?.ApplyImages(node);
            return node;
        }

        public ExtendedTreeNode Add(string key, string text) => this.Add(new ExtendedTreeNode(key, text));

        public void Remove(ExtendedTreeNode node) => this.nodes.Remove(node);

        public void Clear() => this.nodes.Clear();

        public IEnumerator GetEnumerator() => this.nodes.GetEnumerator();
    }

    public class ExtendedTreeEventArgs : EventArgs
    {
        public ExtendedTreeEventArgs(ExtendedTreeNode data)
        {
            this.Data = data;
        }

        public ExtendedTreeNode Data { get; }
    }

    public delegate void ExtendedTreeEventHandler(object sender, ExtendedTreeEventArgs e);

    /// <summary>
    /// The framework's tree: keyed nodes with images (folder, leaf, expanded, selected), a context
    /// menu by key, single-click execution.
    /// </summary>
    public class ExtendedTree : UserControl
    {
        /// <summary>
        /// HideSelection false keeps the selected node highlighted when the tree loses focus. The
        /// 32-bit image list holds the images that ImageKey registers.
        /// </summary>
        private readonly TreeView treeView = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit } };

        private readonly ExtendedTreeNodesCollection nodes;

        public ExtendedTree()
        {
            // The collection gets this tree so that its Add can call ApplyImages.
            this.nodes = new ExtendedTreeNodesCollection(this, this.treeView.Nodes);
            this.Controls.Add(this.treeView);
            // e.Node is cast with as, so a plain TreeNode is reported with null Data.
            this.treeView.AfterSelect += (s, e) => this.AfterSelect?.Invoke(this, new ExtendedTreeEventArgs(e.Node as ExtendedTreeNode));
            // Key and mouse events of the inner tree are raised on the user control, so its
            // subscribers see them.
            this.treeView.KeyDown += (s, e) => this.OnKeyDown(e);
            this.treeView.MouseClick += (s, e) => this.OnMouseClick(e);
            this.treeView.MouseDoubleClick += (s, e) => this.OnMouseDoubleClick(e);
            this.treeView.NodeMouseClick += (s, e) =>
            {
                // The node under the mouse is selected from the click event itself.
                if (this.SingleClickMode)
                {
                    this.treeView.SelectedNode = e.Node;
                }
            };
        }

        public enum SelectType
        {
            Single,
            SingleSelect,
            Extended
        }

        public event ExtendedTreeEventHandler AfterSelect;

        public ExtendedTreeNodesCollection Nodes => this.nodes;

        /// <summary>The selected node as list (empty without selection).</summary>
        public IList<ExtendedTreeNode> SelectedNodes
        {
            get
            {
                // A new list is built on each call and holds zero or one node; editing it does not
                // change the selection.
                var list = new List<ExtendedTreeNode>();
                if (this.treeView.SelectedNode is ExtendedTreeNode node)
                {
                    list.Add(node);
                }

                return list;
            }
        }

        public ExtendedTreeNode ActiveNode
        {
            get => this.treeView.SelectedNode as ExtendedTreeNode;
            set => this.treeView.SelectedNode = value;
        }

        /// <summary>
        /// Reports the inner tree's focus, since OnGotFocus passes the control's focus on to it.
        /// </summary>
        public override bool Focused => this.treeView.Focused;

        /// <summary>The control that shows the nodes.</summary>
        public Type InnerControlType => this.treeView.GetType();

        public Image Image { get; set; }

        public Image ExpandedImage { get; set; }

        public Image SelectedImage { get; set; }

        public SelectType SelectionType { get; set; }

        public bool SingleClickMode { get; set; }

        public bool SingleClickExecution { get; set; }

        public bool OwnContextMenu { get; set; }

        public WorkItem OwnerWorkItem { get; set; }

        public ICommandBarHost CommandBarHost { get; set; }

        public string TreeContextMenuKey { get; set; }

        public string TreeNodeContextMenuKey { get; set; }

        public string DeleteQuestionMessage { get; set; }

        public bool LocalUpdateActionRoutes { get; set; }

        public void ExpandAll() => this.treeView.ExpandAll();

        public void CollapseAll() => this.treeView.CollapseAll();

        public ExtendedTreeNode GetNodeByKey(string key)
        {
            // Searches all levels by Name. With duplicate keys the first match wins, and a match
            // that is not an ExtendedTreeNode gives null.
            var found = this.treeView.Nodes.Find(key, true);
            return found.Length > 0 ? found[0] as ExtendedTreeNode : null;
        }

        /// <summary>
        /// The point is in the inner tree's client coordinates; empty space gives null.
        /// </summary>
        public ExtendedTreeNode GetNodeFromPoint(Point point) => this.treeView.GetNodeAt(point) as ExtendedTreeNode;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Passes focus to the inner tree so that keyboard input reaches it.
            this.treeView.Focus();
        }

        /// <summary>Puts the images of a node (and its children) into the tree's image list.</summary>
        internal void ApplyImages(TreeNode treeNode)
        {
            // A plain TreeNode keeps its image keys, but its children are still visited.
            if (treeNode is ExtendedTreeNode node)
            {
                // The node's own image wins over the tree default. With neither, the node's keys
                // are left untouched.
                var image = node.Image ?? this.Image;
                if (image != null)
                {
                    node.ImageKey = this.ImageKey(image);
                    // The selected image falls back from the node to the tree to the normal image.
                    // For example, a node with only Image in a tree with SelectedImage uses the
                    // tree's SelectedImage when selected.
                    node.SelectedImageKey = this.ImageKey(node.SelectedImage ?? this.SelectedImage ?? image);
                }
            }

            foreach (TreeNode child in treeNode.Nodes)
            {
                this.ApplyImages(child);
            }
        }

        private string ImageKey(Image image)
        {
            // The key comes from object identity, so the same Image object maps to one list entry.
            // Two separate but equal-looking images are stored twice.
            var key = RuntimeHelpers.GetHashCode(image).ToString();
            // Each key is added only once, so running ApplyImages again on the same nodes does not
            // grow the list.
            if (!this.treeView.ImageList.Images.ContainsKey(key))
            {
                this.treeView.ImageList.Images.Add(key, image);
            }

            return key;
        }
    }

}
