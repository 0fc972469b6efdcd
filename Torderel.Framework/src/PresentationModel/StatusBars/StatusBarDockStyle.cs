namespace Torderel.Framework.PresentationModel.StatusBars
{
  /// <summary>
  /// Specifies how an object is docked within its container.
  /// </summary>
  public enum StatusBarDockStyle
  {
    /// <summary>
    /// Not docked. Retains size and position set in design mode, or changed in code. Note that if the object's Dock property is set to None, the object cannot be resized using the mouse.
    /// </summary>
    None,

    /// <summary>
    /// The object's top edge is docked to the top of its containing object and stretched to the width.
    /// </summary>
    Top,

    /// <summary>
    /// The object's bottom edge is docked to the bottom of its containing object and stretched to the width.
    /// </summary>
    Bottom,

    /// <summary>
    /// The object's left edge is docked to the left of its containing object and stretched to the height.
    /// </summary>
    Left,

    /// <summary>
    /// The object's right edge is docked to the right of the its containing object and stretched to the height.
    /// </summary>
    Right,
  }
}
