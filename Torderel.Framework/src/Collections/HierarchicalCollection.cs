namespace Torderel.Framework.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;

    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.PresentationModel;

    /// <summary>
    /// Baseclass for collections that may contain other collections or items representing a tree
    /// </summary>
    [Serializable]
    public class HierarchicalCollection : BindingList<HierarchicalCollectionItem>, ICloneable, ITypedList
    {
        /// <summary>
        /// Is true when exchanging actual data objects for item move
        /// </summary>
        private bool moving;

        /// <summary>
        /// This is the parent collection of the current data collection, null if no parent exists (this is the root level list)
        /// </summary>
        [NonSerialized]
        private HierarchicalCollection parent;

        /// <summary>
        /// Direct access to all items of the hierarchy by their unique key (maintained by the root level list)
        /// </summary>
        private readonly Dictionary<Guid, HierarchicalCollectionItem> directAccessDictionary;

        /// <summary>
        /// Shadow copy of the items of this level, used to track removed items
        /// </summary>
        private readonly List<HierarchicalCollectionItem> localShadowList;

        /// <summary>
        /// The property descriptors of the data source columns
        /// </summary>
        [NonSerialized]
        private PropertyDescriptorCollection propertyDescriptors;

        /// <summary>
        /// The maximum number of items per level, 0 if unlimited
        /// </summary>
        private int maximumNumberOfItemsPerLevel;

        /// <summary>
        /// The owner item of the collection
        /// </summary>
        private readonly HierarchicalCollectionItem ownerItem;

        /// <summary>
        /// The cached property descriptor of the "Key" property
        /// </summary>
        [NonSerialized]
        private PropertyDescriptor keyProperty;

        /// <summary>
        /// Is true while an update of the collection is in progress
        /// </summary>
        private bool updating;

        /// <summary>
        /// Returns an item from the collection by it's key
        /// </summary>
        /// <remarks>
        /// No Checks if uniqueKey nullGuid
        /// </remarks>
        /// <param name="uniqueKey">Unique key to identify the item (root level list contains all items that belong to this list's hierarchy)</param>
        /// <returns>The collection item with an unique key of uniqueKey</returns>
        [CanBeNull]
        public HierarchicalCollectionItem GetItemByKey(Guid uniqueKey)
        {
            HierarchicalCollection parent = this.GetRootList();
            // Only the root list's dictionary is filled, because the ItemAdded branch always
            // writes to the root. A lookup from any level therefore covers the whole tree.
            if (parent.directAccessDictionary.ContainsKey(uniqueKey))
            {
                return parent.directAccessDictionary[uniqueKey];
            }

            // To avoid side effect from index dependent code, return null if key not found
            return null;
        }

        /// <summary>
        /// Returns an item with a specific key from the collection
        /// </summary>
        /// <param name="itemKey">The key of the requested item</param>
        /// <returns>The data object of item with tag as the filtering key</returns>
        [CanBeNull]
        public HierarchicalCollectionItem GetItem(string itemKey)
        {
            HierarchicalCollection rootList = this.GetRootList();
            HierarchicalCollectionItem requestedItem = null;

            // find key PropertyDescriptor
            if (this.keyProperty == null && rootList != null && rootList.Count > 0 && rootList[0].Data != null)
            {
                PropertyDescriptorCollection descriptorCollection = TypeDescriptor.GetProperties(rootList[0].Data);
                this.keyProperty = descriptorCollection["Key"];
                if (this.keyProperty == null)
                {
                    return null;
                }
            }

            if (this.keyProperty != null && rootList != null)
            {
                // Matches by the key's string form across the whole hierarchy and returns the
                // first hit in depth-first order.
                ReadOnlyCollection<HierarchicalCollectionItem> requestedItems = rootList.Find(this.keyProperty, (object)itemKey, true);
                if (requestedItems != null && requestedItems.Count > 0)
                {
                    requestedItem = requestedItems[0];
                }
            }

            return requestedItem;
        }

        /// <summary>
        /// Returns the root list of the data collection, where parent == null
        /// </summary>
        /// <returns>The hierachical data collection aheader of the hierarchy tree</returns>
        private HierarchicalCollection GetRootList()
        {
            var rootParent = this;
            while (rootParent.parent != null)
            {
                if (rootParent == rootParent.parent)
                {
                    throw new ArgumentException("ERROR: List cannot be it's own parent");
                }

                rootParent = rootParent.parent;
            }

            return rootParent;
        }

        /// <summary>
        /// Gets or sets the parent collection
        /// </summary>
        internal HierarchicalCollection Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                this.parent = value;
                // Each item of this level is pointed back at this list. The list's own parent
                // reference is not serialized.
                foreach (HierarchicalCollectionItem item in this)
                {
                    item.Parent = this;
                }
            }
        }

        /// <summary>
        /// Contains all available property descriptors
        /// </summary>
        internal PropertyDescriptorCollection PropertyDescriptors
        {
            get
            {
                return this.propertyDescriptors;
            }
        }

        /// <summary>
        /// If not 0 the MaximumNumberOfTargetItemsReached event will be called if this number of items is reached.
        /// </summary>
        public int MaximumNumberOfItemsPerLevel
        {
            get
            {
                return this.maximumNumberOfItemsPerLevel;
            }

            set
            {
                this.maximumNumberOfItemsPerLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets a value, which indicates whether collections update should be recognized
        /// </summary>
        public bool Updating
        {
            get
            {
                // The root list's flag governs the whole tree. The setter writes only this list's
                // own field, so BeginUpdate on a list that has a parent does not change what
                // Updating returns.
                if (this.Parent != null)
                {
                    return this.Parent.Updating;
                }

                return this.updating;
            }

            private set
            {
                this.updating = value;
            }
        }

        /// <summary>
        /// Begins the update of collection and lock event propagation
        /// </summary>
        public void BeginUpdate()
        {
            this.Updating = true;
        }

        /// <summary>
        /// Ends the update of collection and unlock event propagation
        /// </summary>
        public void EndUpdate()
        {
            this.Updating = false;
        }

        /// <summary>
        /// Gets a value indicating whether the list is full
        /// </summary>
        public bool IsFull
        {
            get
            {
                // Zero or a negative cap means unlimited.
                if (this.maximumNumberOfItemsPerLevel <= 0)
                {
                    return false;
                }

                return this.Count >= this.maximumNumberOfItemsPerLevel;
            }
        }

        /// <summary>
        /// Gets the owner item of the collection
        /// </summary>
        /// <remarks>
        /// Each collection could have an owner item (in most cases different from the list item of the parent collection).
        /// If so this is the owner item.
        /// </remarks>
        public HierarchicalCollectionItem OwnerItem
        {
            get
            {
                return this.ownerItem;
            }
        }

        /// <summary>
        /// Initializes a new instance of the HierarchicalCollection class.
        /// </summary>
        public HierarchicalCollection()
            : this(null, null)
        {
            // Only this constructor creates the descriptor collection. Lists built through the
            // internal constructor start with none, so AddColumn and AddColumns need a list
            // created here.
            this.propertyDescriptors = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
        }

        /// <summary>
        /// Initializes a new instance of the HierarchicalCollection class.
        /// </summary>
        /// <param name="parent">The parent hierarchical collection object</param>
        /// <param name="item">The owner item of the collection</param>
        internal HierarchicalCollection(HierarchicalCollection parent, HierarchicalCollectionItem item)
        {
            this.directAccessDictionary = new Dictionary<Guid, HierarchicalCollectionItem>();
            this.localShadowList = new List<HierarchicalCollectionItem>();
            this.parent = parent;
            this.ownerItem = item;
            // These handlers keep the shadow list, the root dictionary and the events in step for
            // items added through the list.
            this.ListChanged += new ListChangedEventHandler(this.OnListChanged);
            this.AddingNew += new AddingNewEventHandler(this.HierarchicalCollection_AddingNew);
        }

        /// <summary>
        /// Adds a new column with a data source property in path syntax
        /// </summary>
        /// <param name="dataType">Type of the collection data of the owner list</param>
        /// <param name="propertyPath">The path to access the data, e.g "Data.Number" or "Data.Key"</param>
        /// <param name="displayName">The name of the column</param>
        /// <param name="isWritable">Defines the IsReadOnly property</param>
        public void AddColumn(Type dataType, string propertyPath, string displayName, bool isWritable)
        {
            string[] propertyNames;
            PropertyDescriptor actualDescriptor;
            GetPropertyDescriptor(dataType, propertyPath, out propertyNames, out actualDescriptor);

            Attribute[] attributes = null;
            if (!isWritable)
            {
                // Only a column that is not writable receives ReadOnlyAttribute.
                attributes = new Attribute[] { new ReadOnlyAttribute(true) };
            }

            PropertyDescriptor descriptor = new MappingPropertyDescriptor(actualDescriptor, displayName, propertyNames, attributes);
            this.propertyDescriptors.Add(descriptor);
        }

        /// <summary>
        /// Adds a list of items to the collection
        /// </summary>
        /// <param name="hierarchicalCollectionItems">Represents the list which should be added to the collection</param>
        public void AddItemRange(Collection<HierarchicalCollectionItem> hierarchicalCollectionItems)
        {
            if (hierarchicalCollectionItems == null)
            {
                return;
            }

            int i = this.Count;
            // Items go straight into Items, bypassing InsertItem and ListChanged. There is no cap
            // check, no move handling and no events, so the root dictionary and the shadow list
            // are filled here by hand.
            foreach (HierarchicalCollectionItem item in hierarchicalCollectionItems)
            {
                item.Parent = this;
                this.Items.Add(item);
                // i starts at the count before the call, so this[i] is the item just added. A
                // duplicate UniqueKey throws from Dictionary.Add partway
                // through, leaving the earlier items in place.
                this.GetRootList().directAccessDictionary.Add(this[i].UniqueKey, this[i]);
                this.localShadowList.Insert(i, this[i]);
                ++i;
            }
        }

        /// <summary>
        /// Resolves a dotted path one segment at a time. The first segment is looked up on
        /// HierarchicalCollectionItem, and a first segment of "Data" continues on dataType instead
        /// of the declared property type. For "Data.Number", parts is {"Data", "Number"} and the
        /// result is the Number descriptor of dataType. An unknown segment leaves a null
        /// descriptor, and the next PropertyType access throws NullReferenceException.
        /// </summary>
        private static void GetPropertyDescriptor(Type dataType, string propertyPath, out string[] parts, out PropertyDescriptor actualDescriptor)
        {
            parts = propertyPath.Split('.');
            int index = 0;

            var actualProperties = TypeDescriptor.GetProperties(typeof(HierarchicalCollectionItem));
            actualDescriptor = actualProperties[parts[0]];
            index++;

            Type actualType = actualDescriptor.PropertyType;
            if (parts[0].Equals("Data"))
            {
                actualType = dataType;
                Guard.ArgumentNotNull(dataType, "dataType");
            }

            while (parts.Length > index)
            {
                PropertyDescriptorCollection actualProperties1 = TypeDescriptor.GetProperties(actualType);
                actualDescriptor = actualProperties1[parts[index++]];
                actualType = actualDescriptor.PropertyType;
            }
        }

        /// <summary>
        /// Adds all data columns for show in tree view of GUI (detail)
        /// </summary>
        /// <param name="dataType">Type of the collection data to use to retrieve columns from</param>
        public void AddColumns(Type dataType)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(dataType);

            foreach (PropertyDescriptor prop in properties)
            {
                string displayName = prop.Name;

                var displayNameAttribute = prop.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (displayNameAttribute != null && !string.IsNullOrEmpty(displayNameAttribute.DisplayName))
                {
                    displayName = displayNameAttribute.DisplayName;
                }

                // Every public property of dataType becomes a column read through the item's Data.
                // A non-empty DisplayNameAttribute replaces the property name as the column name.
                PropertyDescriptor descriptor = new MappingPropertyDescriptor(prop, displayName, new[] { "Data", prop.Name }, null);
                this.propertyDescriptors.Add(descriptor);
            }
        }

        /// <summary>
        /// Occurs when an item was changed in collection
        /// </summary>
        /// <param name="sender">Sender of OnListChanged event</param>
        /// <param name="e">The event args of list changed</param>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    this[e.NewIndex].Parent = this;
                    // Inserting at the list's own index keeps the shadow list aligned with it,
                    // which the ItemDeleted branch relies on. Dictionary.Add throws
                    // ArgumentException when an item with the same UniqueKey is already anywhere
                    // in the hierarchy.
                    this.localShadowList.Insert(e.NewIndex, this[e.NewIndex]);
                    this.GetRootList().directAccessDictionary.Add(this[e.NewIndex].UniqueKey, this[e.NewIndex]);
                    if (this.moving)
                    {
                        this.NotifyItemMoved(this, new CollectionItemChangedEventArgs(this[e.NewIndex]));
                    }
                    else
                    {
                        this.NotifyItemAdded(this, new CollectionItemChangedEventArgs(this[e.NewIndex]));
                    }

                    break;
                case ListChangedType.ItemDeleted:
                    // BindingList raises ItemDeleted after the item has already left the list, so
                    // this[e.NewIndex] no longer holds it. The shadow list, kept index-aligned by
                    // the ItemAdded branch, still does. Parent and item are read before the item's
                    // Parent is cleared, so the removal event is raised for the list that held it.
                    HierarchicalCollection parent = this.localShadowList[e.NewIndex].Parent;
                    HierarchicalCollectionItem item = this.localShadowList[e.NewIndex];
                    this.GetRootList().directAccessDictionary.Remove(this.localShadowList[e.NewIndex].UniqueKey);
                    this.localShadowList[e.NewIndex].Selected = false;
                    this.localShadowList[e.NewIndex].Parent = null;
                    this.localShadowList.RemoveAt(e.NewIndex);
                    if (!this.moving)
                    {
                        this.NotifyItemRemoved(parent, new CollectionItemChangedEventArgs(item));
                    }

                    break;
                case ListChangedType.Reset:
                    // this.Clear() raises a further Reset from inside this handler. Emptying the
                    // shadow list first makes that nested Reset skip this block, which stops the
                    // handler from recursing. Every shadow item must still be in the root
                    // dictionary, since indexing a missing key throws. A Reset while items remain
                    // in the list leaves them in place.
                    if (this.localShadowList.Count > 0 && this.Count == 0)
                    {
                        foreach (HierarchicalCollectionItem it in this.localShadowList)
                        {
                            this.GetRootList().directAccessDictionary[it.UniqueKey].Selected = false;
                            this.GetRootList().directAccessDictionary.Remove(it.UniqueKey);
                            it.Parent = null;
                        }

                        this.localShadowList.Clear();
                        this.Clear();
                    }

                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Occurs if an item is selected in collection management
        /// </summary>
        /// <param name="item">The selected item</param>
        internal void NotifySelectionChanged(HierarchicalCollectionItem item)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                // The parent chain is notified before this list's own handlers. Handlers on the
                // root run first and those on the originating list run last; the other Notify
                // methods follow the same order.
                if (this.Parent != null)
                {
                    this.Parent.NotifySelectionChanged(item);
                }

                if (this.SelectionChanged != null)
                {
                    this.SelectionChanged(this, new SelectionChangedEventArgs(item));
                }
            }
        }

        /// <summary>
        /// Called by observers if the selection of a collection item has changed
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Occurs if an item is checked in collection management
        /// </summary>
        /// <param name="item">The selected item</param>
        internal void NotifyCheckedStateChanged(HierarchicalCollectionItem item)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyCheckedStateChanged(item);
                }

                if (this.CheckedStateChanged != null)
                {
                    this.CheckedStateChanged(this, new CollectionItemChangedEventArgs(item));
                }
            }
        }

        /// <summary>
        /// Called by observers if the checked state of a collection item has changed
        /// </summary>
        public event EventHandler<CollectionItemChangedEventArgs> CheckedStateChanged;

        /// <summary>
        /// Occurs if an item is did receive a execution call by user 
        /// </summary>
        /// <remarks>e.g Double click, Menu execution</remarks>
        /// <param name="item">The selected item</param>
        internal void NotifyNodeExecute(HierarchicalCollectionItem item)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyNodeExecute(item);
                }

                if (this.NodeExecute != null)
                {
                    this.NodeExecute(this, new CollectionItemExecuteEventArgs(item));
                }
            }
        }

        /// <summary>
        /// Called by observers if user did execute a item
        /// </summary>
        public event EventHandler<CollectionItemExecuteEventArgs> NodeExecute;

        /// <summary>
        /// Occurs if an item's name will be changed in collection management
        /// </summary>
        /// <param name="item">The changing item</param>
        /// <param name="label">The new label</param>
        internal bool NotifyItemLabelChange(HierarchicalCollectionItem item, string label)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                var canStartLableEdit = true;

                // A veto from any ancestor ends the check before this list's handlers run, and
                // false is passed back to the caller.
                if (this.Parent != null)
                {
                    canStartLableEdit = this.Parent.NotifyItemLabelChange(item, label);
                }

                if (!canStartLableEdit)
                {
                    return canStartLableEdit;
                }

                var changingEvent = new CollectionItemLabelChangeCancelEventArgs(item, label);
                if (this.ItemLabelChange != null)
                {
                    this.ItemLabelChange(this, changingEvent);
                }

                return !changingEvent.Cancel;
            }

            return true;
        }

        /// <summary>
        /// Called by observers when a collection item's label will be changed
        /// </summary>
        public event EventHandler<CollectionItemLabelChangeCancelEventArgs> ItemLabelChange;

        /// <summary>
        /// Occurs if an item's name did change in collection management
        /// </summary>
        /// <param name="item">The changed item</param>
        /// <param name="newLabel">The new label</param>
        /// <param name="continueLabelEdit">Can the label edit process be continued?</param>
        internal void NotifyItemLabelChanged(HierarchicalCollectionItem item, string newLabel, ref bool continueLabelEdit)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    // continueLabelEdit passes through the ancestors first. Each handler sees the
                    // value left by the one before it and may change it.
                    this.Parent.NotifyItemLabelChanged(item, newLabel, ref continueLabelEdit);
                }

                if (this.ItemLabelChanged != null)
                {
                    var renameEvent = new CollectionItemLabelChangedEventArgs(item, newLabel, continueLabelEdit);
                    this.ItemLabelChanged(this, renameEvent);
                    continueLabelEdit = renameEvent.ContinueLabelEdit;
                }
            }
        }

        /// <summary>
        /// Called by observers if a collection item's label was changed
        /// </summary>
        public event EventHandler<CollectionItemLabelChangedEventArgs> ItemLabelChanged;

        /// <summary>
        /// Event handler for AddingNew event
        /// </summary>
        /// <param name="sender">The sender object that caused this event</param>
        /// <param name="e">The event arguments</param>
        private void HierarchicalCollection_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (!this.Updating)
            {
                this.NotifyAddingNew(sender, e);
            }
        }

        /// <summary>
        /// Occurs if an item was added to a collection
        /// </summary>
        /// <param name="sender">The collection item try to be added to</param>
        /// <param name="e">The event arguments with the newly added item</param>
        internal void NotifyAddingNew(object sender, AddingNewEventArgs e)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyAddingNew(sender, e);
                }

                if (this.AddingNewItem != null)
                {
                    this.AddingNewItem(sender, e);
                }
            }
        }

        /// <summary>
        /// Occurs if a new item must be instantiated in inner code
        /// </summary>
        public event AddingNewEventHandler AddingNewItem;

        /// <summary>
        /// Called when an item was successfully added to a collection
        /// </summary>
        /// <param name="sender">The collection item which was added</param>
        /// <param name="e">The event arguments with the newly added item</param>
        private void NotifyItemAdded(object sender, CollectionItemChangedEventArgs e)
        {
            // if there is an update going on the stop here.
            if (this.Updating)
            {
                return;
            }

            if (this.Parent != null)
            {
                this.Parent.NotifyItemAdded(sender, e);
            }

            if (this.ItemAdded != null)
            {
                this.ItemAdded(sender, e);
            }
        }

        /// <summary>
        /// Called by observers if a collection item was added to model
        /// </summary>
        public event EventHandler<CollectionItemChangedEventArgs> ItemAdded;

        /// <summary>
        /// Called prior to adding an item to a collection
        /// </summary>
        /// <param name="sender">The owner collection item which was called to add want to add</param>
        /// <param name="e">The event arguments containing the adding item and the target position</param>
        private void NotifyItemAdd(object sender, CollectionItemChangeCancelEventArgs e)
        {
            // if there is an update going on the stop here.
            if (this.Updating)
            {
                return;
            }

            if (this.Parent != null)
            {
                this.Parent.NotifyItemAdd(sender, e);
            }

            if (this.ItemAdd != null)
            {
                this.ItemAdd(sender, e);
            }
        }

        /// <summary>
        /// Called by observers if a collection item was about to be added
        /// </summary>
        public event EventHandler<CollectionItemChangeCancelEventArgs> ItemAdd;

        /// <summary>
        /// Occurs if an item was removed from a collection
        /// </summary>
        /// <param name="sender">The collection from where the item was removed</param>
        /// <param name="e">The event arguments with the removed item</param>
        private void NotifyItemRemoved(object sender, CollectionItemChangedEventArgs e)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyItemRemoved(sender, e);
                }

                if (this.ItemRemoved != null)
                {
                    this.ItemRemoved(sender, e);
                }
            }
        }

        /// <summary>
        /// Called by observers if an item was removed from a collection
        /// </summary>
        public event EventHandler<CollectionItemChangedEventArgs> ItemRemoved;

        /// <summary>
        /// Occurs if an item will be removed from a collection
        /// </summary>
        /// <param name="sender">The parent collection from where the item is requested to be removed from</param>
        /// <param name="e">The event arguments with the deleting item object</param>
        private void NotifyItemRemove(object sender, CollectionItemChangeCancelEventArgs e)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyItemRemove(sender, e);
                }

                if (this.ItemRemove != null)
                {
                    this.ItemRemove(sender, e);
                }
            }
        }

        /// <summary>
        /// Called by observers if an item will be removed from a collection
        /// </summary>
        public event EventHandler<CollectionItemChangeCancelEventArgs> ItemRemove;

        /// <summary>
        /// Occurs if an item was moved from on position to another within a collection
        /// </summary>
        /// <param name="sender">The parent collection from where the item is requested to be moved to another position</param>
        /// <param name="e">The event arguments with the moved item and the new position</param>
        private void NotifyItemMoved(object sender, CollectionItemChangedEventArgs e)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyItemMoved(sender, e);
                }

                if (this.ItemMoved != null)
                {
                    this.ItemMoved(sender, e);
                }
            }
        }

        /// <summary>
        /// Occurs if an item was moved from on position to another within a collection
        /// </summary>
        public event EventHandler<CollectionItemChangedEventArgs> ItemMoved;

        /// <summary>
        /// Occurs if an item will be moved from on position to another within a collection
        /// </summary>
        /// <param name="sender">The parent collection from where the item is requested to be moved to another position</param>
        /// <param name="e">The event arguments with the moved item and the new position</param>
        private void NotifyItemMove(object sender, CollectionItemChangeCancelEventArgs e)
        {
            // if update is active then do not propagate event
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.NotifyItemMove(sender, e);
                }

                if (this.ItemMove != null)
                {
                    this.ItemMove(sender, e);
                }
            }
        }

        /// <summary>
        /// Occurs if an item will be moved from on position to another within a collection
        /// </summary>
        public event EventHandler<CollectionItemChangeCancelEventArgs> ItemMove;

        /// <summary>
        /// Occurs if a collection wants to add new item to a level whose maximum number is reached
        /// </summary>
        /// <param name="item">Can be null or a colleciton item which the collection is itemized</param>
        internal void NotifyMaximumNumberOfTargetItemsReached(HierarchicalCollectionItem item)
        {
            // Unlike the other notifications, this one is raised even while Updating is true.
            if (this.Parent != null)
            {
                this.Parent.NotifyMaximumNumberOfTargetItemsReached(item);
            }

            if (this.MaximumNumberOfTargetItemsReached != null)
            {
                this.MaximumNumberOfTargetItemsReached(this, new MaximumNumberOfItemsReachedEventArgs(item));
            }
        }

        /// <summary>
        /// Called by observers if a collection wants to add new item to a level whose maximum number is reached
        /// </summary>
        public event EventHandler<MaximumNumberOfItemsReachedEventArgs> MaximumNumberOfTargetItemsReached;

        /// <summary>
        /// Called if an hierarchy item changes its visibility
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="parentItem">The item where the visibility change occurs</param>
        /// <param name="visible">The new visibility state of the item</param>
        /// <returns>True if the operation is cancelable, otherwise false</returns>
        public bool ChildVisibilityChange(object sender, HierarchicalCollectionItem parentItem, bool visible)
        {
            if (!this.Updating)
            {
                // A veto from any ancestor returns false before this list's handlers run.
                // Otherwise the return value reflects this list's own VisibilityChange handlers,
                // and is true when there are none or while updating.
                if (this.Parent != null && !this.Parent.ChildVisibilityChange(sender, parentItem, visible))
                {
                    return false;
                }

                if (this.VisibilityChange != null)
                {
                    var args = new VisibilityChangeCancelEventArgs(parentItem, visible);
                    this.VisibilityChange(this, args);
                    return !args.Cancel;
                }
            }

            return true;
        }

        /// <summary>
        /// Called by observers if an hierarchy item changes its visibility
        /// </summary>
        public event EventHandler<VisibilityChangeCancelEventArgs> VisibilityChange;

        /// <summary>
        /// Called if an hierarchy item changed its visibility
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="parentItem">The item where the visibility change occurs</param>
        /// <param name="visible">The new visibility state of the item</param>
        public void ChildVisibilityChanged(object sender, HierarchicalCollectionItem parentItem, bool visible)
        {
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.ChildVisibilityChanged(sender, parentItem, visible);
                }

                if (this.VisibilityChanged != null)
                {
                    this.VisibilityChanged(this, new VisibilityChangedEventArgs(parentItem, visible));
                }
            }
        }

        /// <summary>
        /// Called by observers if an hierarchy item changes its visibility
        /// </summary>
        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

        public void ItemPropertyChanged(HierarchicalCollectionItem item, string property)
        {
            if (!this.Updating)
            {
                if (this.Parent != null)
                {
                    this.Parent.ItemPropertyChanged(item, property);
                }

                if (this.PropertyChanged != null)
                {
                    // The item, not the list, is passed as the sender.
                    this.PropertyChanged(item, new PropertyChangedEventArgs(property));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns an read-only list of the items in this collection that match the specified key
        /// </summary>
        /// <param name="property">This is the property descriptor the key is tested for</param>
        /// <param name="key">The key for the items to find</param>
        /// <param name="searchAllChildren">When set to true the child collection of all items will be searched too</param>
        /// <returns>A read-only collection with all items that match the given criteria</returns>
        [Pure]
        [NotNull]
        public ReadOnlyCollection<HierarchicalCollectionItem> Find([NotNull] PropertyDescriptor property, [NotNull]object key, bool searchAllChildren)
        {
            return this.Find(property, key, searchAllChildren, false);
        }

        /// <summary>
        /// Returns a read-only list of the items in this collection that match the specified key
        /// </summary>
        /// <param name="property">This is the property descriptor the key is tested for</param>
        /// <param name="key">The key for the items to find</param>
        /// <param name="searchAllChildren">When set to true the child collection of all items will be searched too</param>
        /// <param name="searchOnlyLeaves">When set to true only leaves will be inspected.</param>
        /// <returns>A read-only collection with all items that match the given criteria</returns>
        [Pure]
        [NotNull]
        public ReadOnlyCollection<HierarchicalCollectionItem> Find([NotNull] PropertyDescriptor property, [NotNull]object key, bool searchAllChildren, bool searchOnlyLeaves)
        {
            Guard.ArgumentNotNull(property, "property");
            Guard.ArgumentNotNull(key, "key");

            List<HierarchicalCollectionItem> list = new List<HierarchicalCollectionItem>();

            int nCount = this.Count;
            for (int i = 0; i < nCount; i++)
            {
                HierarchicalCollectionItem actualItem = this.Items[i];

                // are we supposed to search only the leaves?
                if (!searchOnlyLeaves || (searchOnlyLeaves && actualItem.Children.Count == 0))
                {
                    object collectionItem;

                    // infer if we're supposed to get the data from the item's presentation or it's data
                    if (property.ComponentType == typeof(IPresentation))
                    {
                        collectionItem = actualItem.Presentation;
                    }
                    else
                    {
                        collectionItem = actualItem.Data;
                    }

                    // see if the data contains the given key
                    object value = collectionItem == null ? null : property.GetValue(collectionItem);
                    if (value != null && value.ToString().Equals(key))
                    {
                        list.Add(actualItem);
                    }
                }

                // do we need to seach the childen too?
                if (searchAllChildren && (actualItem.Children.Count > 0))
                {
                    // Children are searched with the three-argument overload, so searchOnlyLeaves
                    // applies only to this level. Results come in depth-first order, each item
                    // before its descendants.
                    list.AddRange(actualItem.Children.Find(property, key, searchAllChildren));
                }
            }

            return new ReadOnlyCollection<HierarchicalCollectionItem>(list);
        }

        /// <summary>
        /// Returns a read-only list of the items in this collection that match the specified expression
        /// </summary>
        /// <param name="property">This is the property descriptor the key is tested for</param>
        /// <param name="key">The key for the items to find</param>
        /// <param name="searchAllChildren">When set to true the child collection of all items will be searched too</param>
        /// <param name="contains">Indicates whether the key is part of the name</param>
        /// <param name="ignoreCase">Indicates whether the function should ignore string case or not</param>
        /// <returns>A read-only collection with all items that match the given criteria</returns>
        [Pure]
        [NotNull]
        public ReadOnlyCollection<HierarchicalCollectionItem> Find([NotNull] PropertyDescriptor property, [NotNull]string key, bool searchAllChildren, bool contains, bool ignoreCase)
        {
            return this.Find(property, key, searchAllChildren, contains, ignoreCase, false);
        }

        /// <summary>
        /// Returns a read-only list of the items in this collection that match the specified expression
        /// </summary>
        /// <param name="property">This is the property descriptor the key is tested for</param>
        /// <param name="key">The key for the items to find</param>
        /// <param name="searchAllChildren">When set to true the child collection of all items will be searched too</param>
        /// <param name="contains">Indicates whether the key is part of the name</param>
        /// <param name="ignoreCase">Indicates whether the function should ignore string case or not</param>
        /// <param name="searchOnlyLeaves">When set to true only leaves will be inspected.</param>
        /// <returns>A read-only collection with all items that match the given criteria</returns>
        [Pure]
        [NotNull]
        public ReadOnlyCollection<HierarchicalCollectionItem> Find([NotNull] PropertyDescriptor property, [NotNull]string key, bool searchAllChildren, bool contains, bool ignoreCase, bool searchOnlyLeaves)
        {
            Guard.ArgumentNotNull(property, "property");
            Guard.ArgumentNotNull(key, "key");

            List<HierarchicalCollectionItem> list = new List<HierarchicalCollectionItem>();

            int nCount = this.Count;
            for (int i = 0; i < nCount; i++)
            {
                HierarchicalCollectionItem actualItem = this.Items[i];

                // are we supposed to search only the leaves?
                if (!searchOnlyLeaves || (searchOnlyLeaves && actualItem.Children.Count == 0))
                {
                    object collectionItem;

                    if (property.ComponentType == typeof(IPresentation))
                    {
                        collectionItem = actualItem.Presentation;
                    }
                    else
                    {
                        collectionItem = actualItem.Data;
                    }

                    // An item with a null Data, Presentation or property value does not match,
                    // but its children are still searched.
                    object attributeObj = collectionItem == null ? null : property.GetValue(collectionItem);

                    // track all items where the key's text plausible to the actual item's text
                    string attribute = attributeObj == null ? null : attributeObj.ToString();
                    bool isKeyPlausible;

                    if (attribute == null)
                    {
                        isKeyPlausible = false;
                    }
                    else if (ignoreCase)
                    {
                        // ignore string case
                        if (contains)
                        {
                            // Both sides are upper-cased with the current culture, so results can
                            // differ between cultures.
                            isKeyPlausible = attribute.ToUpper(CultureInfo.CurrentCulture).Contains(key.ToUpper(CultureInfo.CurrentCulture));
                        }
                        else
                        {
                            // Prefix match, where the length check keeps Substring in range. With
                            // ignoreCase, attribute "Carrot" matches key "car" but not "carrots".
                            // An empty key matches every item in all four modes.
                            isKeyPlausible = (key.Length <= attribute.Length) && (attribute.Substring(0, key.Length).Equals(key, StringComparison.CurrentCultureIgnoreCase));
                        }
                    }
                    else
                    {
                        // don't ignore string case
                        if (contains)
                        {
                            isKeyPlausible = attribute.Contains(key);
                        }
                        else
                        {
                            isKeyPlausible = (key.Length <= attribute.Length) && (attribute.Substring(0, key.Length).Equals(key, StringComparison.CurrentCulture));
                        }
                    }

                    if (isKeyPlausible)
                    {
                        list.Add(this.Items[i]);
                    }
                }

                // do we need to seach the childen too?
                if (searchAllChildren && (actualItem.Children.Count > 0))
                {
                    // As in the other overload, children are searched without the leaf
                    // restriction.
                    list.AddRange(actualItem.Children.Find(property, key, searchAllChildren, contains, ignoreCase));
                }
            }

            return new ReadOnlyCollection<HierarchicalCollectionItem>(list);
        }

        /// <summary>
        /// Moves an item from one position to another in the same collection
        /// </summary>
        /// <param name="oldIndex">Old index of the item</param>
        /// <param name="newIndex">New index of the item </param>
        public void MoveItem(int oldIndex, int newIndex)
        {
            // Only an oldIndex at or above Count is ignored. The cancelable ItemMove notification
            // comes before anything changes.
            if (this.Count <= oldIndex)
            {
                return;
            }

            var movingItem = this[oldIndex];
            var moving = new CollectionItemChangeCancelEventArgs(movingItem, newIndex);
            this.NotifyItemMove(this, moving);
            if (moving.Cancel)
            {
                return;
            }

            // While this flag is set, RemoveItem skips the cancelable remove notification and the
            // ItemDeleted branch raises no ItemRemoved. The ItemAdded branch raises ItemMoved
            // instead of ItemAdded, so a move reaches observers as a single move event.
            this.moving = true;
            bool temp = movingItem.Selected;

            // The ItemDeleted branch clears Selected on removal, so the selection is dropped here
            // first and restored after the re-insert.
            if (temp)
            {
                movingItem.Selected = false;
            }

            // newIndex is applied after the removal, so it must lie within 0 to Count - 1 of the
            // list before the move. For [A, B, C], MoveItem(0, 2) gives [B, C, A]. Because the
            // item is removed first, the re-insert never meets the per-level cap.
            this.RemoveAt(oldIndex);
            this.Insert(newIndex, movingItem);
            if (temp)
            {
                movingItem.Selected = true;
            }

            this.moving = false;
        }

        /// <summary>
        /// Inserts an item into a collection
        /// </summary>
        /// <param name="index">Index of the new item</param>
        /// <param name="item">The item which should be inserted</param>
        protected override void InsertItem(int index, HierarchicalCollectionItem item)
        {
            // Inserting an item that is already here becomes a move. MoveItem removes it before
            // re-inserting, so the nested InsertItem call takes the normal path below.
            if (this.Contains(item))
            {
                // If this item is already in the list, treat this as move operation
                int oldIndex = this.IndexOf(item);
                int newIndex = Math.Min(index, this.Count - 1);
                if (oldIndex != newIndex)
                {
                    this.MoveItem(oldIndex, newIndex);
                }
                else
                {
                    Tracer.Warning("HierchicalCollection.InsertItem: Item '{%0}' already contained", item == null || item.Presentation == null ? "NULL" : item.Presentation.Text);
                }

                return;
            }

            // At the cap the item is not inserted and no exception is thrown. Only
            // MaximumNumberOfTargetItemsReached is raised.
            if (this.maximumNumberOfItemsPerLevel > 0 && this.Count == this.maximumNumberOfItemsPerLevel)
            {
                // If we reached the maximum number of items in the current level
                // If this is the case, cancel the insert operation and call the event
                // to possibly let someone else handle this (e.g. drag and drop)
                this.NotifyMaximumNumberOfTargetItemsReached(item);
            }
            else
            {
                base.InsertItem(index, item);
            }
        }

        /// <summary>
        /// Adds a new item to the collection
        /// </summary>
        /// <returns>A object instance to adds</returns>
        protected override object AddNewCore()
        {
            // Returning null makes AddNew add nothing when the level is full or an ItemAdd handler
            // cancels.
            if (this.maximumNumberOfItemsPerLevel > 0 && this.Count == this.maximumNumberOfItemsPerLevel)
            {
                // If we reached the maximum number of items in the current level
                // If this is the case, cancel the insert operation and call the event
                // to possibly let someone else handle this (e.g. drag and drop)
                this.NotifyMaximumNumberOfTargetItemsReached(null);

                return null;
            }

            // The event carries the owner item of this level and index -1, not the item to be
            // created, which does not exist yet.
            CollectionItemChangeCancelEventArgs itemAddEvent = new CollectionItemChangeCancelEventArgs(this.OwnerItem, -1);
            this.NotifyItemAdd(this, itemAddEvent);
            if (itemAddEvent.Cancel)
            {
                return null;
            }

            // base.AddNewCore raises AddingNew, which this list forwards up the hierarchy through
            // NotifyAddingNew, and then adds the result through InsertItem.
            return base.AddNewCore();
        }

        /// <summary>
        /// Removes an item from the collection
        /// </summary>
        /// <param name="index">Index of the item to be removed</param>
        protected override void RemoveItem(int index)
        {
            HierarchicalCollectionItem unselectOnDelete = null;

            // The selection is recorded before the cancelable notification but cleared only after
            // it, so a cancelled removal leaves the item selected.
            HierarchicalCollectionItem deletedItem = this[index];
            if (deletedItem != null && deletedItem.Selected)
            {
                unselectOnDelete = deletedItem;
            }

            if (!this.moving)
            {
                var itemDeleteEvent = new CollectionItemChangeCancelEventArgs(this[index]);
                this.NotifyItemRemove(this, itemDeleteEvent);
                if (itemDeleteEvent.Cancel)
                {
                    return;
                }
            }

            if (unselectOnDelete != null)
            {
                // Deselecting before base.RemoveItem changes the selection while the item is still
                // in this list.
                unselectOnDelete.Selected = false;
            }

            base.RemoveItem(index);
        }

        /// <summary>
        /// Gets the next selectable item in the tree control model based on a given one
        /// </summary>
        /// <param name="item">The hierarchical collection item of a tree control that is used to determine the next visible one</param>
        /// <returns>The next visible collection item</returns>
        [CanBeNull]
        public static HierarchicalCollectionItem GetNextSelectableItem(HierarchicalCollectionItem item)
        {
            // item.Parent must be set and every sibling must have a Presentation.
            if (item != null)
            {
                int indexIntern = item.Parent.IndexOf(item);

                // The first visible sibling after the item wins.
                for (int i = indexIntern + 1; i < item.Parent.Count; i++)
                {
                    if (item.Parent[i].Presentation.Visible)
                    {
                        return item.Parent[i];
                    }
                }

                // The backward search runs only when the item is last at its level and not first.
                // For [A, B, C] with C given, B hidden and A visible, A is returned. With B given
                // and C hidden, no backward search runs and the owner item is returned.
                if (indexIntern > 0 && indexIntern + 1 >= item.Parent.Count)
                {
                    for (int i = indexIntern - 1; i > -1 && item.Parent.Count > i; i--)
                    {
                        if (item.Parent[i].Presentation.Visible)
                        {
                            return item.Parent[i];
                        }
                    }
                }

                // Falls back to the owner item of this level whatever its visibility, or null when
                // there is none.
                if (item.Parent.OwnerItem != null)
                {
                    return item.Parent.OwnerItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Creates an object to save. Saving this would mean saving the whole collection
        /// </summary>
        /// <param name="originalCollection">The collection to synchronize wth</param>
        public void Synchronize(HierarchicalCollection originalCollection)
        {
            SynchronizeCollections(originalCollection, this);
        }

        /// <summary>
        /// Synchronizes a collection data tree
        /// </summary>
        /// <param name="originalCollection">Provides the synchronizing date</param>
        /// <param name="copyCollection">Provides the collection to synchronize date to</param>
        private static void SynchronizeCollections(HierarchicalCollection originalCollection, HierarchicalCollection copyCollection)
        {
            // ClearItems raises Reset, which drops the old items from the root dictionary and the
            // shadow list. The following ResetBindings raises another Reset that finds the shadow
            // list empty.
            copyCollection.ClearItems();
            copyCollection.ResetBindings();

            foreach (HierarchicalCollectionItem item in originalCollection)
            {
                HierarchicalCollectionItem newItem = item.Clone() as HierarchicalCollectionItem;
                // Each copy gets a fresh key, so no copy shares a UniqueKey with its original.
                newItem.UniqueKey = Guid.NewGuid();
                copyCollection.Add(newItem);

                if (item.Children != null && item.Children.Count > 0)
                {
                    // Children are copied after the item has been added, into the new item's own
                    // child list, recursively.
                    SynchronizeCollections(item.Children, newItem.Children);
                }
            }
        }

        /// <summary>
        /// Clone the current collection
        /// </summary>
        /// <returns>Clone of the object</returns>
        [NotNull]
        public object Clone()
        {
            // The clone has no parent, so it is its own root with its own key dictionary. Its
            // column descriptors are then shared by reference with this list, so AddColumn on
            // either changes both.
            HierarchicalCollection clonedCollection = new HierarchicalCollection();

            // clone all items
            foreach (HierarchicalCollectionItem item in this)
            {
                // Unlike Synchronize, cloned items keep their UniqueKey. Only this level is copied
                // here; anything deeper depends on the item's own Clone.
                clonedCollection.Add((HierarchicalCollectionItem)item.Clone());
            }

            // link the property descriptors
            clonedCollection.propertyDescriptors = this.propertyDescriptors;

            return clonedCollection;
        }

        /// <summary>
        /// Returns the property descriptor for the DataSource properties
        /// </summary>
        /// <returns>A collection of property descriptors</returns>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // listAccessors is ignored, so every level reports the same columns.
            return this.propertyDescriptors;
        }

        /// <summary>
        /// Returns the name of the ListAccessor
        /// </summary>
        /// <param name="listAccessors">ListAccessor array, not used</param>
        /// <returns>Name of the DataSource</returns>
        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return this.ToString();
        }
    }
}
