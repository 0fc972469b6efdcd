namespace Torderel.Framework.PresentationModel.ToolWindows
{
  /// <summary>
  /// Some constants for local events of tool window smart parts
  /// </summary>
  public static class EventTopics
  {
    /// <summary>
    /// message when tool window is activated.
    /// </summary>
    public const string ToolWindowActivated = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowActivated";

    /// <summary>
    /// Message when dock location changes while in floating state.
    /// </summary>
    public const string DockLocationChanged = "topic://Torderel.Framework.PresentationModel.ToolWindows/DockLocationChanged";

    /// <summary>
    /// Message when pinning state changes while in floating state.
    /// </summary>
    public const string PinningChanged = "topic://Torderel.Framework.PresentationModel.ToolWindows/PinningChanged";

    /// <summary>
    /// Message when visibility changes while in floating state.
    /// </summary>
    public const string VisibleChanged = "topic://Torderel.Framework.PresentationModel.ToolWindows/VisibleChanged";

    /// <summary>
    /// Message when enabled changes while in floating state.
    /// </summary>
    public const string EnabledChanged = "topic://Torderel.Framework.PresentationModel.ToolWindows/EnabledChanged";

    /// <summary>
    /// The message when a toolwindow host has been added to the window manager.
    /// </summary>
    public const string ToolWindowHostAdded = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowHostAdded";

    /// <summary>
    /// The message when a toolwindow host is removed from the window manager.
    /// </summary>
    public const string ToolWindowHostRemoving = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowHostRemoving";

    /// <summary>
    /// The message when a toolwindow host hs been removed from the window manager. 
    /// </summary>
    public const string ToolWindowHostRemoved = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowHostRemoved";

    /// <summary>
    /// The message when the floating state of a toolwindow is changed (floating, flyout or docked)
    /// </summary>
    public const string ToolWindowFloatingStateChanging = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowFloatingStateChanging";
    
    /// <summary>
    /// The message when the floating state of a toolwindow has changed (floating, flyout or docked)
    /// </summary>
    public const string ToolWindowFloatingStateChanged = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowFloatingStateChanged";

    /// <summary>
    /// The message when the visibilty of a tool window will change
    /// </summary>
    public const string ToolWindowVisibleChanging = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowVisibleChanging";

    /// <summary>
    /// The message when the visibilty of a tool window has changed
    /// </summary>
    public const string ToolWindowVisibleChanged = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowVisibleChanged";

    /// <summary>
    /// The message when a floating tool window has been hidden as flyout
    /// </summary>
    public const string ToolWindowAfterHideFlyOut = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowAfterHideFlyOut";

    /// <summary>
    /// The message before a tool window is displayed as flyout
    /// </summary>
    public const string ToolWindowBeforeShowFlyOut = "topic://Torderel.Framework.PresentationModel.ToolWindows/ToolWindowBeforeShowFlyOut";
  }
}
