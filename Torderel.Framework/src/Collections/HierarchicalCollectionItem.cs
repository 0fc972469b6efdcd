using System;
using System.ComponentModel;
using System.Security.Permissions;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;

namespace Torderel.Framework.Collections
{
    /// <summary>
    /// Represents an item in a hierarchical collection.
    /// </summary>
    [Serializable()]
    public class HierarchicalCollectionItem : CustomTypeDescriptor, INotifyPropertyChanged, ICloneable
    {
        #region Enumeration definition

        /// <summary>
        /// Defines the checked-state of a HierarchicalCollectionItem
        /// </summary>
        public enum CheckState
        {
            /// <summary>
            /// The item is unchecked.
            /// </summary>
            Unchecked,

            /// <summary>
            /// The item is checked.
            /// </summary>
            Checked,

            /// <summary>
            /// The item is partially checked.
            /// </summary>
            Indeterminate
        }

        #endregion

        private HierarchicalCollection parent;
        private Guid uniqueKey;
        private HierarchicalCollection children;
        private IPresentation presentation;

        // arbitrary data bound to this item
        private object data;

        // expansion state (this node is expanded or not)
        private bool expanded;

        // true if this item is selected
        private bool selected;

        // is this node checked ( only applies if the tree is a checkbox tree )
        private CheckState? checkedState;

        // true if this item is a folder (node can have children)
        private bool isFolder;

        // is this node individual displayed
        private bool isIndividual;

        // True if the item possesses a script and is executeable
        private bool? executable;

        // True if no item changes are allowed
        private bool immutable;

        // The UI control that will display the item as its parent node
        // Used by GUI applications.
        [NonSerialized()]
        private object uIControl;

        /// <summary>
        /// Gets the collection this item is contained in.
        /// </summary>
        /// <value>Reference to a HierarchicalCollection containing this item.</value>
        public HierarchicalCollection Parent
        {
            get
            {
                return parent;
            }
            internal set
            {
                parent = value;
                // Keeps the children collection's parent equal to this item's parent, matching the
                // way the constructor builds it.
                if (parent != children.Parent)
                {
                    children.Parent = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier of this item.
        /// </summary>
        /// <value>GUID containing the child item's unique identifier.</value>
        public Guid UniqueKey
        {
            get
            {
                return uniqueKey;
            }
            set
            {
                // Equals compares keys, so changing the key changes which items this item is equal
                // to.
                if (uniqueKey != value)
                {
                    uniqueKey = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("UniqueKey"));
                }
            }
        }

        /// <summary>
        /// Gets the collection of subnodes (children) this item is containing.
        /// </summary>
        /// <value>Reference to a HierarchicalCollection containing child nodes of this item.</value>
        public HierarchicalCollection Children
        {
            get
            {
                return children;
            }
        }

        /// <summary>
        /// Gets or sets presentation info for the user interface.
        /// </summary>
        /// <value>Reference to a presentation object containg UI info.</value>
        public IPresentation Presentation
        {
            get
            {
                return presentation;
            }
            set
            {
                if (presentation != value)
                {
                    if (presentation != null)
                    {
                        // Unsubscribes from the old presentation before replacing it, so the old
                        // presentation no longer raises changes on this item.
                        presentation.PropertyChanged -= OnPresentationChanged;
                    }
                    presentation = value;
                    // This raises the event directly rather than through FirePropertyChanged, so
                    // it fires even while the parent is updating.
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Presentation"));
                    }
                    if (presentation != null)
                    {
                        presentation.PropertyChanged += OnPresentationChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets datasource for this node.
        /// </summary>
        /// <value>Arbitrary data bound to this item (object).</value>
        public object Data
        {
            get
            {
                return data;
            }
            set
            {
                // Data changes raise no change notification.
                data = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a node is expanded.
        /// </summary>
        /// <value>True if this node is expanded.</value>
        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                if (expanded != value)
                {
                    expanded = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("Expanded"));
                    // The parent is notified even while it is updating. Only the event raised on
                    // this item is suppressed.
                    if (Parent != null)
                    {
                        Parent.ItemPropertyChanged(this, "Expanded");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a node is selected.
        /// </summary>
        /// <value>True if this node is selected.</value>
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("Selected"));
                    // Selection changes are reported to the parent through its own selection
                    // notification, not through ItemPropertyChanged.
                    if (parent != null)
                    {
                        parent.NotifySelectionChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the checked state of this node.
        /// </summary>
        /// <value>True if the item is checked.</value>
        public CheckState CheckedState
        {
            get
            {
                // An item whose checked state was never set reads as Unchecked.
                return checkedState.GetValueOrDefault(CheckState.Unchecked);
            }
            set
            {
                // The first assignment always fires and notifies the parent, even when it sets
                // Unchecked.
                if (checkedState == null || checkedState.Value != value)
                {
                    checkedState = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("CheckedState"));
                    if (parent != null)
                    {
                        parent.NotifyCheckedStateChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is a folder.
        /// </summary>
        /// <value>True if node can have children.</value>
        public bool IsFolder
        {
            get
            {
                // Reads true when the flag is set or the item has children, so setting IsFolder to
                // false on an item with children still reads true.
                return (isFolder || Children.Count > 0);
            }
            set
            {
                if (isFolder != value)
                {
                    isFolder = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("IsFolder"));
                }
            }
        }

        /// <summary>
        /// Get or sets a value indicating whether this is individual displayed item.
        /// </summary>
        /// <value>True if node is individual node.</value>
        public bool IsIndividual
        {
            get
            {
                return (isIndividual);
            }
            set
            {
                if (isIndividual != value)
                {
                    isIndividual = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("IsIndividual"));
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this item can be executed (if it is possible to call a command to execute this item).
        /// </summary>
        /// <value>True if this item has a script can be an executed command.</value>
        public bool Executable
        {
            get
            {
                // A value set through the setter overrides the derived rule. Until then, items
                // with children or folder items read false and plain leaves read true.
                if (executable.HasValue)
                {
                    return executable.GetValueOrDefault();
                }
                else if ((Children != null && Children.Count > 0) || IsFolder)
                {
                    return false;
                }
                else
                {
                    // all items without a children are executable
                    return true;
                }
            }
            set
            {
                // The first assignment always stores the value and fires, even when it equals the
                // derived value, because it pins the value from then on.
                if (!executable.HasValue || executable.GetValueOrDefault() != value)
                {
                    executable = value;
                    FirePropertyChanged(this, new PropertyChangedEventArgs("Executable"));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes may be performed.
        /// </summary>
        /// <value>True if no changes are allowed.</value>
        public bool Immutable
        {
            get
            {
                return (immutable);
            }
            set
            {
                if (immutable != value)
                {
                    immutable = value;

                    FirePropertyChanged(this, new PropertyChangedEventArgs("Immutable"));
                }
            }
        }

        /// <summary>
        /// Gets or sets a reference to the UI control appropriate to visualize this tree node.
        /// </summary>
        /// <value>Reference to a control (UI specific).</value>
        public object UIControl
        {
            get
            {
                return uIControl;
            }
            set
            {
                uIControl = value;
            }
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchicalCollectionItem"/> class.
        /// </summary>
        /// <param name="parent">Specifies the hierarchical collection this node belongs to.</param>
        public HierarchicalCollectionItem(HierarchicalCollection parent)
        {
            this.parent = parent;
            // The children collection shares this item's parent collection and records this item
            // as its owner.
            children = new HierarchicalCollection(parent, this);
            // Every new item gets its own key. Only copies made by the private constructor share a
            // key.
            uniqueKey = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchicalCollectionItem"/> class.
        /// </summary>
        /// <param name="item">The item to clone.</param>
        /// <param name="forcePresentationReference">True to force item presentation reference.</param>
        private HierarchicalCollectionItem(HierarchicalCollectionItem item, bool forcePresentationReference)
        {
            // A copy starts detached. Its parent field and its children collection's parent are
            // null, it has no children, and its expanded, selected, checked, folder, executable,
            // immutable and UI control state are at their defaults.
            children = new HierarchicalCollection(null, this);
            // The copy keeps the source key, so Equals treats the copy and the source as equal.
            uniqueKey = item.uniqueKey;
            if (!forcePresentationReference)
            {
                ICloneable clonable = item.Presentation as ICloneable;
                if (clonable != null)
                {
                    Presentation = clonable.Clone() as IPresentation;
                    // A cloned presentation is always made visible, whatever the source's Visible
                    // state is.
                    presentation.Visible = true;
                }
            }
            // This happens when a reference is forced or the presentation is not ICloneable. The
            // copy then shares the source's presentation instance, and that presentation's changes
            // are raised on both items.
            if (presentation == null)
            {
                Presentation = item.presentation;
            }
            // Data is shared by reference, not cloned.
            data = item.data;
        }

        #endregion

        /// <summary>
        /// fired when application property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Clone an item.
        /// </summary>
        /// <returns>Returns a clone of an item.</returns>
        public object Clone()
        {
            return new HierarchicalCollectionItem(this, false);
        }

        /// <summary>
        /// Clone an item.
        /// </summary>
        /// <returns>Returns a reference to a clone of an item.</returns>
        public HierarchicalCollectionItem CloneContentOnly()
        {
            return new HierarchicalCollectionItem(this, true);
        }

        /// <summary>
        /// Transfers items to a new collection.
        /// </summary>
        /// <param name="target">Reference to taget.</param>
        /// <param name="moveItem">True to move the item.</param>
        /// <param name="index">The item's index.</param>
        /// <returns>Returns the index at which the next item is to be inserted.</returns>
        public int Transfer(HierarchicalCollection target, bool moveItem, int index)
        {
            // Only leaves that are not folders are copied. An empty folder returns index
            // unchanged. An item with children is not copied itself, and its leaves are flattened
            // into target.
            if (Children.Count == 0)
            {
                if (this.IsFolder)
                {
                    return index;
                }
                // The target is checked only when a leaf is reached, so a null target with no
                // reachable leaf returns index without throwing.
                Guard.ArgumentNotNull(target, "target");

                // Hidden leaves are skipped, as are all leaves once the target is full. This line
                // requires a non-null Presentation.
                if (this.Presentation.Visible && !target.IsFull)
                {
                    var newItem = Clone() as HierarchicalCollectionItem;
                    if (moveItem && newItem != null)
                    {
                        // When moving, the copy gets a fresh key, so it no longer compares equal
                        // to the source.
                        newItem.UniqueKey = Guid.NewGuid();
                    }
                    // When copying, the copy keeps the source key and the source is hidden, so a
                    // later Transfer skips it.
                    if (!moveItem)
                    {
                        this.Presentation.Visible = false;
                    }

                    // An index of -1 appends and stays -1 through the recursion.
                    if (index == -1)
                    {
                        target.Add(newItem);
                    }
                    else
                    {
                        // Post-increment places the next leaf after this one. With index 3 and two
                        // leaves, they land at 3 and 4, and 5 is returned.
                        target.Insert(index++, newItem);
                    }
                }
            }
            else
            {
                foreach (HierarchicalCollectionItem childItem in Children)
                {
                    // The index is threaded through the children so that leaves keep their tree
                    // order in target.
                    index = childItem.Transfer(target, moveItem, index);
                }
            }
            return index;
        }

        /// <summary>
        /// overridden method from base class to pass on the properties
        /// </summary>
        /// <returns>Returns tree's property descriptors.</returns>
        public override PropertyDescriptorCollection GetProperties()
        {
            // Requires a parent collection. Copies have none until Parent is set, so this throws
            // for them.
            return parent.PropertyDescriptors;
        }

        /// <summary>
        /// overridden method from base class to return reference to owner
        /// </summary>
        /// <param name="pd">The property descriptor to ask for.</param>
        /// <returns>Returns reference to the item.</returns>
        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            // this returns the owner object of the property..
            // in our case it's this
            return this;
        }

        /// <summary>
        /// Fires the property changed.
        /// </summary>
        /// <param name="sender">The event's sender.</param>
        /// <param name="e">The args.</param>
        private void FirePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Events are dropped, not queued, while the parent is updating. The sender argument is
            // ignored, and this item is always reported.
            if (PropertyChanged != null && (Parent == null || !Parent.Updating))
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Fires the property changed.
        /// </summary>
        /// <param name="sender">The event's sender.</param>
        /// <param name="e">The args.</param>
        private void OnPresentationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change inside the presentation is reported as a change of the Presentation
            // property.
            FirePropertyChanged(sender, new PropertyChangedEventArgs("Presentation"));
        }

        /// <summary>
        /// Returns whether the specified object is equal to the current HierarchicalCollectionItem.
        /// The GUID is taken for determining this instance's equality.
        /// </summary>
        /// <param name="obj">Specifies the comparison object.</param>
        /// <returns>True if both items are equal.</returns>
        public override bool Equals(object obj)
        {
            // Objects that are not HierarchicalCollectionItem, including null, are never equal to
            // this item.
            var compareItem = obj as HierarchicalCollectionItem;
            if (compareItem == null)
            {
                return false;
            }

            // compare only the guid to distinguish between normal and clone item.
            return compareItem.uniqueKey.Equals(uniqueKey);
        }

        /// <summary>
        /// Hash function for this item.
        /// </summary>
        /// <returns>Returns a number of hash code.</returns>
        public override int GetHashCode()
        {
            return uniqueKey.GetHashCode();
        }

        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <returns>Returns a string of "Text" and "UniqueKey" of the item.</returns>
        public override string ToString()
        {
            // Requires a non-null Presentation.
            return String.Format(System.Globalization.CultureInfo.CurrentCulture, "\"{0}\", Key: {1}", this.Presentation.Text, this.UniqueKey);
        }

        /// <summary>
        /// Executes this node.
        /// </summary>
        public void Execute()
        {
            // Without a parent this does nothing.
            if (this.Parent != null)
            {
                Parent.NotifyNodeExecute(this);
            }
        }

        /// <summary>
        /// Gets whether parental hierarchical collection allows label change of this item.
        /// </summary>
        /// <param name="label">Specifies the new label.</param>
        /// <returns>True if label change is permitted.</returns>
        public bool LabelChange(string label)
        {
            // An item without a parent accepts any label.
            return Parent == null || Parent.NotifyItemLabelChange(this, label);
        }

        /// <summary>
        /// Notifies the parent item that the label of this item was changed.
        /// </summary>
        /// <param name="newLabel">Specifies the label.</param>
        /// <param name="continueLabelEdit">True to indicate that the label is still modified.</param>
        public void LabelChanged(string newLabel, ref bool continueLabelEdit)
        {
            // Without a parent, continueLabelEdit is left unchanged.
            if (Parent != null)
            {
                Parent.NotifyItemLabelChanged(this, newLabel, ref continueLabelEdit);
            }
        }
    }
}
