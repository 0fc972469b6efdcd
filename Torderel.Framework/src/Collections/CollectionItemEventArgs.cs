using System;
using System.ComponentModel;

namespace Torderel.Framework.Collections
{
    /// <summary>
    /// Raised after an item of a <see cref="HierarchicalCollection"/> was added, removed, moved or
    /// changed its checked state.
    /// </summary>
    public class CollectionItemChangedEventArgs : EventArgs
    {
        public CollectionItemChangedEventArgs(HierarchicalCollectionItem item)
        {
            Item = item;
        }

        public HierarchicalCollectionItem Item { get; private set; }
    }

    /// <summary>
    /// Raised before an item is added, removed or moved; setting Cancel stops the operation.
    /// </summary>
    public class CollectionItemChangeCancelEventArgs : CancelEventArgs
    {
        public CollectionItemChangeCancelEventArgs(HierarchicalCollectionItem item)
            : this(item, -1)
        {
        }

        public CollectionItemChangeCancelEventArgs(HierarchicalCollectionItem item, int newIndex)
        {
            Item = item;
            NewIndex = newIndex;
        }

        public HierarchicalCollectionItem Item { get; private set; }

        /// <summary>
        /// The target index of a move or add; -1 where none applies.
        /// </summary>
        public int NewIndex { get; private set; }
    }

    /// <summary>
    /// Raised when an item is executed (double click, menu execution).
    /// </summary>
    public class CollectionItemExecuteEventArgs : EventArgs
    {
        public CollectionItemExecuteEventArgs(HierarchicalCollectionItem item)
        {
            Item = item;
        }

        public HierarchicalCollectionItem Item { get; private set; }
    }

    /// <summary>
    /// Raised before an item's label is edited; setting Cancel refuses the edit.
    /// </summary>
    public class CollectionItemLabelChangeCancelEventArgs : CancelEventArgs
    {
        public CollectionItemLabelChangeCancelEventArgs(HierarchicalCollectionItem item, string label)
        {
            Item = item;
            Label = label;
        }

        public HierarchicalCollectionItem Item { get; private set; }

        public string Label { get; private set; }
    }

    /// <summary>
    /// Raised after an item's label was changed; a handler may stop further label editing.
    /// </summary>
    public class CollectionItemLabelChangedEventArgs : EventArgs
    {
        public CollectionItemLabelChangedEventArgs(HierarchicalCollectionItem item, string newLabel, bool continueLabelEdit)
        {
            Item = item;
            NewLabel = newLabel;
            ContinueLabelEdit = continueLabelEdit;
        }

        public HierarchicalCollectionItem Item { get; private set; }

        public string NewLabel { get; private set; }

        public bool ContinueLabelEdit { get; set; }
    }

    /// <summary>
    /// Raised before an item of the hierarchy changes its visibility; setting Cancel vetoes it.
    /// </summary>
    public class VisibilityChangeCancelEventArgs : CancelEventArgs
    {
        public VisibilityChangeCancelEventArgs(HierarchicalCollectionItem item, bool visible)
        {
            Item = item;
            Visible = visible;
        }

        public HierarchicalCollectionItem Item { get; private set; }

        public bool Visible { get; private set; }
    }

    /// <summary>
    /// Raised after an item of the hierarchy changed its visibility.
    /// </summary>
    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(HierarchicalCollectionItem item, bool visible)
        {
            Item = item;
            Visible = visible;
        }

        public HierarchicalCollectionItem Item { get; private set; }

        public bool Visible { get; private set; }
    }
}
