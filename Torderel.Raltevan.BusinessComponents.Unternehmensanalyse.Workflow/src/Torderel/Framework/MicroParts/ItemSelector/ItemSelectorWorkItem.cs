using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Framework.MicroParts.ItemSelector
{
    /// <summary>
    /// The item selector MicroPart: the items of a source list (a tree: folders with their entries) are taken into a
    /// target list, removed from it and put in order there. Each item taken is first offered to the handlers of
    /// <see cref="IItemSelectorDataItem.TargetChange"/>, which may veto it; the target takes at most
    /// <see cref="IItemSelectorDataItem.MaximumNumberOfTargetItems"/> items (0: any number). Its view is the smart part
    /// of the id handed to <see cref="Run"/>, shown in the workspace handed there.
    /// </summary>
    [WorkItem("Torderel.Framework.MicroParts.ItemSelector.IItemSelectorWorkItem")]
    public class ItemSelectorWorkItem : UIWorkItem, IItemSelectorWorkItem, IItemSelectorControlData
    {
        private readonly ItemSelectorDataItem dataItem = new ItemSelectorDataItem();

        public IItemSelectorDataItem DataItem => this.dataItem;

        public IItemSelectorControlData ControlData => this;

        public bool TargetHasItems => this.dataItem.DataProvider.TargetItems.Count > 0;

        /// <summary>The options the selector was run with (a view leaves out what they disable).</summary>
        public ItemSelectorOptions Options { get; private set; }

        public void Run(IWorkspace workspace, ItemSelectorOptions options, object smartPartInfo)
        {
            Options = options;
            Run();
            string viewId = smartPartInfo as string ?? "Torderel.Framework.MicroParts.ItemSelector.ItemSelectorHorizontalTreeSmartPart";
            ISmartPart view = Services.Get<ISmartPartManager>()?.AddNewSmartPart(viewId, viewId, this);
            if (view != null)
            {
                workspace?.Show(view);
            }
        }

        /// <summary>Takes the source item into the target (at the end) unless a handler vetoes, it is there already or the target is full.</summary>
        public bool Add(HierarchicalCollectionItem source)
        {
            HierarchicalCollection target = this.dataItem.DataProvider.TargetItems;
            if (source == null || source.IsFolder)
            {
                return false;
            }

            var args = new ItemSelectorCollectionChangeEventArgs(ItemSelectorTargetChangeType.Add, source);
            this.dataItem.OnTargetChange(args);
            // the same item (its copy keeps its key) stands in the target once
            if (args.Veto || target.Any(item => item.UniqueKey == source.UniqueKey)
                || (this.dataItem.MaximumNumberOfTargetItems > 0 && target.Count >= this.dataItem.MaximumNumberOfTargetItems))
            {
                return false;
            }

            target.Add(source.Presentation == null ? source.CloneContentOnly() : (HierarchicalCollectionItem)source.Clone());
            return true;
        }

        public bool Remove(HierarchicalCollectionItem item)
        {
            var args = new ItemSelectorCollectionChangeEventArgs(ItemSelectorTargetChangeType.Remove, item);
            this.dataItem.OnTargetChange(args);
            return !args.Veto && this.dataItem.DataProvider.TargetItems.Remove(item);
        }

        /// <summary>Moves the target's item by the offset (-1 up, 1 down) when it stays inside the list.</summary>
        public bool Move(HierarchicalCollectionItem item, int offset)
        {
            HierarchicalCollection target = this.dataItem.DataProvider.TargetItems;
            int index = target.IndexOf(item);
            if (index < 0 || index + offset < 0 || index + offset >= target.Count)
            {
                return false;
            }

            var args = new ItemSelectorCollectionChangeEventArgs(ItemSelectorTargetChangeType.Move, item);
            this.dataItem.OnTargetChange(args);
            if (args.Veto)
            {
                return false;
            }

            target.MoveItem(index, index + offset);
            return true;
        }

        /// <summary>The text an item shows: its presentation's text, else its data's.</summary>
        public static string TextOf(HierarchicalCollectionItem item)
        {
            return item?.Presentation?.Text ?? (item?.Data as IAuswData)?.Title ?? Convert.ToString(item?.Data);
        }

        private sealed class ItemSelectorDataItem : IItemSelectorDataItem, IItemSelectorDataProvider
        {
            public IItemSelectorDataProvider DataProvider => this;

            public HierarchicalCollection SourceItems { get; } = new HierarchicalCollection();

            public HierarchicalCollection TargetItems { get; } = new HierarchicalCollection();

            public string SearchText { get; set; }

            public int MaximumNumberOfTargetItems { get; set; }

            public double RatioOfPanels { get; set; } = 0.5;

            public event EventHandler<ItemSelectorCollectionChangeEventArgs> TargetChange;

            public void OnTargetChange(ItemSelectorCollectionChangeEventArgs args)
            {
                TargetChange?.Invoke(this, args);
            }
        }
    }

    /// <summary>
    /// The item selector's view: the source tree on the left (folders with their entries), the target list on the right,
    /// buttons between them to take, remove and move items; a double click takes or removes one.
    /// </summary>
    [SmartPart("Torderel.Framework.MicroParts.ItemSelector.ItemSelectorHorizontalTreeSmartPart")]
    public class ItemSelectorHorizontalTreeSmartPart : UserControl
    {
        private readonly TreeView source = new TreeView { Name = "tvQuelle", Dock = DockStyle.Fill, HideSelection = false };
        private readonly ListBox target = new ListBox { Name = "lstZiel", Dock = DockStyle.Fill };
        private readonly Label headline = new Label { Name = "lblZiel", Dock = DockStyle.Top, Height = 20 };
        private ItemSelectorWorkItem workItem;

        public ItemSelectorHorizontalTreeSmartPart()
        {
            Name = "ItemSelectorHorizontalTreeSmartPart";
            var split = new SplitContainer { Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 90, FlowDirection = FlowDirection.TopDown };
            var add = new Button { Name = "btnHinzufuegen", Text = ">", Width = 80 };
            var remove = new Button { Name = "btnEntfernen", Text = "<", Width = 80 };
            var up = new Button { Name = "btnNachOben", Text = "Nach oben", Width = 80 };
            var down = new Button { Name = "btnNachUnten", Text = "Nach unten", Width = 80 };
            buttons.Controls.AddRange(new Control[] { add, remove, up, down });
            split.Panel1.Controls.Add(source);
            split.Panel2.Controls.Add(target);
            split.Panel2.Controls.Add(headline);
            split.Panel2.Controls.Add(buttons);
            Controls.Add(split);
            add.Click += (s, e) => workItem?.Add(source.SelectedNode?.Tag as HierarchicalCollectionItem);
            source.NodeMouseDoubleClick += (s, e) => workItem?.Add(e.Node?.Tag as HierarchicalCollectionItem);
            remove.Click += (s, e) => RemoveChosen();
            target.DoubleClick += (s, e) => RemoveChosen();
            up.Click += (s, e) => MoveChosen(-1);
            down.Click += (s, e) => MoveChosen(1);
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value as ItemSelectorWorkItem;
                if (workItem == null)
                {
                    return;
                }

                HierarchicalCollection targetItems = workItem.DataItem.DataProvider.TargetItems;
                targetItems.ListChanged += (s, e) => FillTarget();
                headline.Text = targetItems.GetItemProperties(null).Cast<System.ComponentModel.PropertyDescriptor>().FirstOrDefault()?.DisplayName ?? string.Empty;
                source.Nodes.Clear();
                foreach (HierarchicalCollectionItem item in workItem.DataItem.DataProvider.SourceItems)
                {
                    source.Nodes.Add(Node(item));
                }
                source.ExpandAll();
                FillTarget();
            }
        }

        private static TreeNode Node(HierarchicalCollectionItem item)
        {
            var node = new TreeNode(ItemSelectorWorkItem.TextOf(item)) { Tag = item };
            foreach (HierarchicalCollectionItem child in item.Children)
            {
                node.Nodes.Add(Node(child));
            }
            return node;
        }

        private void FillTarget()
        {
            int chosen = target.SelectedIndex;
            target.Items.Clear();
            foreach (HierarchicalCollectionItem item in workItem.DataItem.DataProvider.TargetItems)
            {
                target.Items.Add(ItemSelectorWorkItem.TextOf(item));
            }
            target.SelectedIndex = Math.Min(chosen, target.Items.Count - 1);
        }

        private HierarchicalCollectionItem Chosen()
        {
            HierarchicalCollection items = workItem?.DataItem.DataProvider.TargetItems;
            return items != null && target.SelectedIndex >= 0 && target.SelectedIndex < items.Count ? items[target.SelectedIndex] : null;
        }

        private void RemoveChosen()
        {
            HierarchicalCollectionItem item = Chosen();
            if (item != null)
            {
                workItem.Remove(item);
            }
        }

        private void MoveChosen(int offset)
        {
            HierarchicalCollectionItem item = Chosen();
            int index = target.SelectedIndex;
            if (item != null && workItem.Move(item, offset))
            {
                target.SelectedIndex = index + offset;
            }
        }
    }
}
