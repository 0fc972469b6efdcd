namespace Torderel.Framework.PresentationModel.SmartParts
{
  using System;

  /// <summary>
  /// Describes the state of the caret and the selection after a control received the focus.
  /// </summary>
  [Serializable]
  [Flags]
  public enum ControlFocusStatus
  {
    /// <summary>
    /// No special focus state.
    /// </summary>
    None = 0,

    /// <summary>
    /// The cursor is placed at the start position.
    /// </summary>
    CursorStartPos = 1,

    /// <summary>
    /// The cursor is placed at the end position.
    /// </summary>
    CursorEndPos = 2,

    /// <summary>
    /// The text is selected.
    /// </summary>
    TextSelected = 4
  }
}
