namespace Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface {
  /// <summary>A work item offering views (pages) to a view selection (settings tree).</summary>
  public interface IViewSelectQueryable
  {
    Torderel.Framework.PresentationModel.SmartParts.ISmartPart SelectableSmartPart { get; }

    System.Collections.Generic.IEnumerable<ViewSelectData> ViewSelectData { get; }
  }
  /// <summary>A window choosing one of several views through a tree (views added as <see cref="ViewSelectData"/>).</summary>
  public interface IViewSelectSmartPart : Torderel.Framework.PresentationModel.SmartParts.ISmartPart
  {
    bool ShowCancelButton { get; set; }
    bool ShowOkButton { get; set; }
    bool ShowCloseButton { get; set; }
    string WindowTitle { get; set; }
    void SetMinimumSize(int width, int height);
    int TreeWidth { get; set; }
    bool FixedSize { get; set; }
    bool ShowInTaskbar { get; set; }
    bool ShowViewBorder { get; set; }
    void ChangeMainHelpForModUiProgram(string helpFile, string helpTopic);
    Torderel.Framework.WorkItemModel.WorkItem OwnerWorkItem { get; set; }
    void SelectView(string key);
    void AddView(ViewSelectData viewSelectData);
  }
  /// <summary>One entry of a view selection: the view, its place in the tree and its texts.</summary>
  public class ViewSelectData
  {
    public ViewSelectInputType InputType { get; set; }
    public Torderel.Framework.PresentationModel.SmartParts.ISmartPart SmartPart { get; set; }
    public string TaskDescription { get; set; }
    public string Key { get; set; }
    public string Parent { get; set; }
    public string TreeEntry { get; set; }
    public int Index { get; set; }
    public object QueryableObject { get; set; }
  }
}
