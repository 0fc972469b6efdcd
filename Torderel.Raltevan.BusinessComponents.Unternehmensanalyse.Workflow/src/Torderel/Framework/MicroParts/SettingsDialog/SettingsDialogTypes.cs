namespace Torderel.Framework.MicroParts.SettingsDialog {
  /// <summary>The settings dialog MicroPart: a tree of pages (smart parts) with OK (save) and Cancel (discard).</summary>
  public interface ISettingsDialogWorkItem
  {
    /// <summary>The root of the page tree; its items are the dialog's pages.</summary>
    ISettingsDialogItem CreateRootItem(string key, string text);
    string MainViewName { get; set; }
    Torderel.Framework.Windows.Controls.SettingsDialog.OptionsDialogStyleProperties StyleProperties { get; set; }
    /// <summary>Key of the settings the dialog edits (the pages keep them under it).</summary>
    string SettingsKey { get; set; }
    /// <summary>Shows the dialog modally; OK fires the topic "...SaveSettings", Cancel "...DiscardSettings".</summary>
    System.Windows.Forms.DialogResult ShowDialog();
  }
  /// <summary>An entry of the settings dialog's tree: a page (its smart part) with text, description and image.</summary>
  public interface ISettingsDialogItem
  {
    ISettingsDialogItem AddItem(string key, string text, string smartPartId);
    string Description { get; set; }
    System.Drawing.Image ItemImage { get; set; }
    /// <summary>Saves the entries of this item's page and of those below it.</summary>
    void SaveEntries();
    /// <summary>Drops the changed entries of this item's page and of those below it.</summary>
    void DiscardEntries();
  }
  /// <summary>A page of the settings dialog that keeps its entries: saved on OK, dropped on Cancel.</summary>
  public interface ISettingsDialogPage
  {
    void SaveEntries();
    void DiscardEntries();
  }
  public class SettingsDialogEventArgs : System.EventArgs
  {
    public SettingsDialogEventArgs(string settingsKey)
    {
      SettingsKey = settingsKey;
    }

    public string SettingsKey { get; private set; }
  }
}
