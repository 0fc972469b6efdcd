using System;
using System.Diagnostics;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PresentationModel
{
  /// <summary>
  ///   Base class for implementing work items.
  /// </summary>
  public class UIWorkItem : WorkItem
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ManagedObjectCollection<IPresentation> presentations;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ManagedObjectCollection<ISmartPart> smartParts;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ManagedObjectCollection<IWorkspace> workspaces;

    /// <summary>
    /// Initializes a new instance of the <see cref="UIWorkItem"/> class.
    /// </summary>
    public UIWorkItem() : base()
    {
    }

    /// <summary>
    /// Gets the root work item.
    /// </summary>
    /// <value>The root work item.</value>
    protected new UIWorkItem RootWorkItem
    {
      // Null when the root is a plain WorkItem rather than a UIWorkItem.
      get { return base.RootWorkItem as UIWorkItem; }
    }

    /// <summary>
    /// Gets the presentations managed by this work item.
    /// </summary>
    /// <value>The presentations.</value>
    public ManagedObjectCollection<IPresentation> Presentations
    {
      get { return presentations; }
    }

    /// <summary>
    /// Gets the smart parts managed by this work item.
    /// </summary>
    /// <value>The smart parts.</value>
    public ManagedObjectCollection<ISmartPart> SmartParts
    {
      get { return smartParts; }
    }

    /// <summary>
    /// Gets the workspaces managed by this work item.
    /// </summary>
    /// <value>The workspaces.</value>
    public ManagedObjectCollection<IWorkspace> Workspaces
    {
      get { return workspaces; }
    }

    /// <summary>
    /// This is called during <see cref="M:WorkItem.Initialize"/>
    /// and should be implemented to map which smart-part interface
    /// to create for each smart part object
    /// (using <see cref="M:WorkItem.RegisterSmartPartInfo"/>, and
    /// optionally performing additional initialization for the smart part if required.
    /// </summary>
    /// <remarks>
    /// This method is typically called from the constructor... there is no guarantee 
    /// that fields or properties that are initialized *after* the call to <c>base()</c>
    /// in the constructor will be initialized at the time this method is called. 
    /// This may result in <see cref="NullReferenceException"/>s when initializing
    /// the smart parts.  One way to work around that is to initialize fields and/or
    /// properties before the call to <c>base()</c> then they can be used in this
    /// method, and have valid values.
    /// </remarks>
    protected virtual void InitializeSmartParts()
    {
    }

    /// <summary>
    /// Called after InitializeSmartParts in OnInitialized; the same constructor-ordering caution
    /// applies.
    /// </summary>
    protected virtual void InitializeWorkspaces()
    {
    }

    /// <summary>
    /// Initializes the collection facades.
    /// </summary>
    protected override void InitializeCollectionFacades()
    {
      base.InitializeCollectionFacades();

      // Null when there is no parent or the parent is not a UIWorkItem; the collections are then
      // created without a parent.
      var parent = Parent as UIWorkItem;

      // The null checks keep collections already created if this method runs again.
      if (presentations == null) {
        var parentPresentations = parent != null ? parent.Presentations : null;
        // Cumulative search lets lookups fall back to the parent's presentations; workspaces below
        // behave the same way.
        presentations = new ManagedObjectCollection<IPresentation>(InnerLifetime, InnerLocator, InnerBuilder,
          SearchMode.Cumulative, null, null, parentPresentations);
      }

      if (workspaces == null) {
        var parentWorkspaces = parent != null ? parent.Workspaces : null;
        workspaces = new ManagedObjectCollection<IWorkspace>(InnerLifetime, InnerLocator, InnerBuilder, SearchMode.Cumulative,
          null, null, parentWorkspaces);
      }

      if (smartParts == null) {
        var parentSmartParts = parent != null ? parent.SmartParts : null;
        // Local search keeps smart part lookups within this work item, unlike presentations and
        // workspaces.
        smartParts = new ManagedObjectCollection<ISmartPart>(InnerLifetime, InnerLocator, InnerBuilder, SearchMode.Local,
          null, null, parentSmartParts);
      }
    }

    /// <summary>
    /// This method will be called before the work item initialization
    /// completes, to enable work item implementations to initialize
    /// their internal state.
    /// </summary>
    protected override void OnInitialized()
    {
      // Initialize smart parts
      InitializeSmartParts();

      // Initialize workspaces
      InitializeWorkspaces();

      // The smart part and workspace hooks run before the base completes initialization, so
      // subclasses can rely on them being done.
      base.OnInitialized();
    }
    
    /// <summary>
    /// Initializes the locator.
    /// </summary>
    protected override void InitializeLocator()
    {
      base.InitializeLocator();
      LocateWorkItem(typeof(UIWorkItem));
    }

    /// <summary>
    /// Disposes this work item.
    /// </summary>
    /// <param name="disposing">If true, explicit dispose was called.</param>
    protected override void Dispose(bool disposing)
    {
      // Base disposal runs before the references are dropped, so it can still reach the
      // collections.
      base.Dispose(disposing);
      presentations = null;
      workspaces = null;
      smartParts = null;
      // Clear the smart part infos.
      smartPartInfos = null;
    }

    /// <summary>
    /// Attempts to find a SmartPartInfo of the specfied type for the specified smart part object.
    /// </summary>
    /// <param name="smartPart">The <see cref="ISmartPart" />.</param>
    /// <returns>
    /// The found SmartPartInfo of the specified type, or <see langword="null" />
    /// if it wasn't found.
    /// </returns>
    private TSmartPartInfo FindSmartPartInfo<TSmartPartInfo>(object smartPart)
       where TSmartPartInfo : ISmartPartInfo
    {
      var retInfo = default(TSmartPartInfo);
      var rootItem = RootWorkItem;

      if (rootItem != null && rootItem.smartPartInfos.ContainsKey(smartPart)) {
        // The root registry is checked first because RegisterSmartPartInfo copies every entry
        // there. Matching is by exact type, so a derived info type does not match; the cast throws
        // if a type is listed as found but does not match.
        retInfo = (TSmartPartInfo)rootItem.smartPartInfos[smartPart].Find(info => info.GetType() == typeof(TSmartPartInfo));
      } else if (Status != WorkItemStatus.Terminated && smartPartInfos.ContainsKey(smartPart)) {
        // The Terminated check avoids reading smartPartInfos after Dispose has set it to null.
        retInfo = (TSmartPartInfo)smartPartInfos[smartPart].Find(info => info.GetType() == typeof(TSmartPartInfo));
      }

      // default(TSmartPartInfo) is null for reference types but a default value for struct
      // implementations.
      return retInfo;
    }

    /// <summary>
    /// Gets the smart part info for a given smart part.
    /// </summary>
    /// <param name="smartPart">The smart part object to look for.</param>
    /// <returns>The SmartPartInfo of the specified type, or <see langword="null" />
    /// if it could not be found.
    /// </returns>
    /// <exception cref="ArgumentNullException">smartPart is a <see langword="null" /> reference.</exception>
    [ContractAnnotation("smartPart:null => halt")]
    public TSmartPartInfo GetSmartPartInfo<TSmartPartInfo>([NotNull] object smartPart)
       where TSmartPartInfo : ISmartPartInfo
    {
      Guard.ArgumentNotNull(smartPart, "smartPart");
      return FindSmartPartInfo<TSmartPartInfo>(smartPart);
    }

    /// <summary>
    /// Used to dynamically associate a SmartPartInfo class to any given smart part.
    /// Use this when you want to be able to map the SmartPartInfo BEFORE the smart part
    /// is actually created. This allows the present method to work even for root smart parts
    /// that are created at ApplicationStart time before the SmartPartInfos are initialized.
    /// </summary>
    /// <param name="smartPart">The smart part to bind.</param>
    /// <param name="info">The SmartPartInfo describing the role of the smart part.</param>
    /// <exception cref="ArgumentNullException">smartPart is a <see langword="null" /> reference.</exception>
    /// <exception cref="ArgumentNullException">info is a <see langword="null" /> reference.</exception>
    [ContractAnnotation("smartPart:null => halt; info:null => halt")]
    public void RegisterSmartPartInfo([NotNull] object smartPart, [NotNull] ISmartPartInfo info)
    {
      Guard.ArgumentNotNull(smartPart, "smartPart");
      Guard.ArgumentNotNull(info, "info");

      // Replacement is per exact info type: a smart part holds at most one info of each concrete
      // type.
      Predicate<ISmartPartInfo> sameTypi = match => match.GetType() == info.GetType();

      var rootItem = RootWorkItem;
      // Registering in the root as well lets FindSmartPartInfo find the info from any work item in
      // the tree.
      if (rootItem != null && this != rootItem) {
        RegisterSmartPartInfoInWorkItem(smartPart, info, sameTypi, rootItem);
      }

      RegisterSmartPartInfoInWorkItem(smartPart, info, sameTypi, this);
    }

    private static void RegisterSmartPartInfoInWorkItem(object smartPart, ISmartPartInfo info,
      Predicate<ISmartPartInfo> findSPI, UIWorkItem workItem)
    {
      if (!workItem.smartPartInfos.ContainsKey(smartPart)) {
        workItem.smartPartInfos.Add(smartPart);
      } else {
        // If there's already a similar one, remove it.
        var smartPartInfo = workItem.smartPartInfos[smartPart].Find(findSPI);
        if (smartPartInfo != null) {
          workItem.smartPartInfos[smartPart].Remove(smartPartInfo);
        }
      }

      // Adding after removing the old entry makes the newest registration replace an earlier one
      // of the same type.
      workItem.smartPartInfos[smartPart].Add(info);
    }

    /// <summary>
    /// Created at construction so registration works before initialization; Dispose sets it to
    /// null.
    /// </summary>
    [DebuggerDisplay("Count = {smartPartInfos.Count}")]
    private ListDictionary<object, ISmartPartInfo> smartPartInfos = new ListDictionary<object, ISmartPartInfo>();
  }
}
