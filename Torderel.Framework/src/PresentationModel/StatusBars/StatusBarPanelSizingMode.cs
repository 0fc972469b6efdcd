namespace Torderel.Framework.PresentationModel.StatusBars
{
  /// <summary>
  /// Determines the sizing mode of a pane.
  /// </summary>
  public enum StatusBarPanelSizingMode
  {
    /// <summary>
    /// Not available.
    /// </summary>
    None,

    /// <summary>
    /// The user can adjust the size of the panel by dragging.
    /// </summary>
    Adjustable,

    /// <summary>
    /// The panel (client) size is set according to the panel content.
    /// </summary>
    Automatic,

    /// <summary>
    /// The panel (client) size is set according to the panel contents except the user can adjust the size.
    /// </summary>
    Fixed,

    /// <summary>
    /// The user cannot adjust the size and the panel is sized to fit the remaining space within the status bar not filled by other non-spring panels.
    /// </summary>
    Spring
  }
}
