namespace Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface {
  public interface IViewSelectQueryable
  {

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
  public class ViewSelectData
  {
    public dynamic InputType { get; set; }
    public dynamic SmartPart { get; set; }
    public dynamic TaskDescription { get; set; }
    public dynamic Key { get; set; }
    public dynamic Parent { get; set; }
    public dynamic TreeEntry { get; set; }
    public dynamic Index { get; set; }
    public dynamic QueryableObject { get; set; }
  }
}
