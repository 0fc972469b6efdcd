namespace Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface {
  /// <summary>A work item offering views (pages) to a view selection (settings tree).</summary>
  public interface IViewSelectQueryable
  {
    Torderel.Framework.PresentationModel.SmartParts.ISmartPart SelectableSmartPart { get; }

    System.Collections.Generic.IEnumerable<ViewSelectData> ViewSelectData { get; }
  }
  public interface IViewSelectSmartPart : Torderel.Framework.PresentationModel.SmartParts.ISmartPart
  {
    dynamic ShowCancelButton { get; set; }
    dynamic ShowOkButton { get; set; }
    dynamic ShowCloseButton { get; set; }
    dynamic WindowTitle { get; set; }
    dynamic SetMinimumSize(params dynamic[] args);
    dynamic TreeWidth { get; set; }
    dynamic FixedSize { get; set; }
    dynamic ShowInTaskbar { get; set; }
    dynamic ShowViewBorder { get; set; }
    dynamic ChangeMainHelpForModUiProgram(params dynamic[] args);
    dynamic OwnerWorkItem { get; set; }
    dynamic SelectView(params dynamic[] args);
    dynamic AddView(params dynamic[] args);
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
