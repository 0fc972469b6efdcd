namespace Torderel.Framework.PresentationModel.StatusBars
{
  /// <summary>
  /// Specifies the style of a <see cref="IStatusBarPanel"/>.
  /// </summary>
  public enum StatusBarPanelStyle
  {
    /// <summary>
    /// Undefined.
    /// </summary>
    None,

    /// <summary>
    /// Represents a <see cref="IStatusBarPanel"/> containing a workspace.
    /// </summary>
    Workspace,

    /// <summary>
    /// Represents a <see cref="IStatusBarPanel"/> containing a <see cref="SmartPartControl"/> which is displayed in drop down control.
    /// </summary>
    DropDownWorkspace,

    /// <summary>
    /// Represents a <see cref="IStatusBarPanel"/> containing a control which looks like a simple button.
    /// </summary>
    PushButton,

    /// <summary>
    /// Represents a <see cref="IStatusBarPanel"/> which looks like a button with two states (checked, unchecked).
    /// </summary>
    StateButton,

    /// <summary>
    /// Represents a <see cref="IStatusBarPanel"/> containing a simple label.
    /// </summary>
    Label,

    /// <summary>
    /// Represents as <see cref="IStatusBarPanel"/> containing a Link-Label.
    /// </summary>
    LinkLabel,

    /// <summary>
    /// Represents a <see cref="IStatusBarPanel"/> containing a date field.
    /// </summary>
    Date,

    /// <summary>
    /// Defines a <see cref="IStatusBarPanel"/> as an time panel. The framework implements it as <see cref="IStatusBarPanel"/>.<see cref="IStatusBarPanel.SizingMode"/> = Fixed user cannot resize.
    /// </summary>
    Time,

    /// <summary>
    /// Defines a <see cref="IStatusBarPanel"/> as an CapsLock-KeyState panel.
    /// </summary>
    KeyStateCapsLock,

    /// <summary>
    /// Defines a <see cref="IStatusBarPanel"/> as an NumLock-KeyState panel.
    /// </summary>
    KeyStateNumLock,

    /// <summary>
    /// Defines a <see cref="IStatusBarPanel"/> as an ScrollLock-KeyState panel.
    /// </summary>
    KeyStateScrollLock,

    /// <summary>
    /// Defines a <see cref="IStatusBarPanel"/> as an insert-key-state panel, on its right side.
    /// </summary>
    KeyStateInsertMode,

    /// <summary>
    /// Displays a Windows list(usually WindowsMenu) in the pane displayed when there are multiple opened documents.
    /// </summary>
    MdiWindowList
  }
}
