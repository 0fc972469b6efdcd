namespace Torderel.Framework.Windows.Controls.SettingsDialog {
  /// <summary>How the settings dialog looks: its size, the tree's width, images in the tree, a reset button.</summary>
  public class OptionsDialogStyleProperties
  {
    public OptionsDialogSize DialogSize { get; } = new OptionsDialogSize { Width = 640, Height = 480 };
    public int MaximumTreeWidth { get; set; } = 200;
    public OptionsDialogStyleType OptionsStyleType { get; set; }
    public bool ShowResetButton { get; set; } = true;
  }
  public class OptionsDialogSize
  {
    public int Width { get; set; }
    public int Height { get; set; }
  }
  public enum OptionsDialogStyleType
  {
    Standard,
    WithImages
  }
}
