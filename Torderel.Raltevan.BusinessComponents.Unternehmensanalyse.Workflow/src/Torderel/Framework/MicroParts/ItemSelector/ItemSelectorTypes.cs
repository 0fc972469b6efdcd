using System;
using Torderel.Framework.Collections;

namespace Torderel.Framework.MicroParts.ItemSelector
{
  /// <summary>Item selector MicroPart: moves items from a source list to a target list.</summary>
  public interface IItemSelectorWorkItem
  {
    IItemSelectorDataItem DataItem { get; }
    IItemSelectorControlData ControlData { get; }
    void Run(Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace, Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.ItemSelectorOptions options, object smartPartInfo);
  }

  /// <summary>Data of an item selector: its lists and display settings.</summary>
  public interface IItemSelectorDataItem
  {
    IItemSelectorDataProvider DataProvider { get; }
    string SearchText { get; set; }
    int MaximumNumberOfTargetItems { get; set; }
    double RatioOfPanels { get; set; }
    event EventHandler<ItemSelectorCollectionChangeEventArgs> TargetChange;
  }

  public interface IItemSelectorControlData
  {
    bool TargetHasItems { get; }
  }

  public interface IItemSelectorDataProvider
  {
    HierarchicalCollection SourceItems { get; }
    HierarchicalCollection TargetItems { get; }
  }

  public enum ItemSelectorTargetChangeType
  {
    Add,
    Remove,
    Move
  }

  /// <summary>A change of the target list that a handler may veto.</summary>
  public class ItemSelectorCollectionChangeEventArgs : EventArgs
  {
    public ItemSelectorCollectionChangeEventArgs(ItemSelectorTargetChangeType changeType, HierarchicalCollectionItem item)
    {
      ChangeType = changeType;
      Item = item;
    }

    public ItemSelectorTargetChangeType ChangeType { get; private set; }
    public HierarchicalCollectionItem Item { get; private set; }
    public bool Veto { get; set; }
  }
}
