namespace Torderel.Framework.MicroParts.SettingsDialog {
  public interface ISettingsDialogItem
  {
    dynamic DiscardEntries(params dynamic[] args);
    dynamic AddItem(params dynamic[] args);
    dynamic Description { get; set; }
    dynamic ItemImage { get; set; }
    dynamic SaveEntries(params dynamic[] args);
  }
  public class SettingsDialogEventArgs : System.EventArgs
  {

  }
}
