namespace Torderel.Framework.PresentationModel.SmartParts
{
  /// <summary>
  /// Defines methods a ISmartPart may implement to support focus activity.
  /// </summary>
  public interface IFocus
  {
    /// <summary>
    /// Changes the focus control on active client.
    /// </summary>
    /// <param name="focusControl">Determines which control to focus. When the focus is inside an Infragistics UltraGrid this parameter can be: 0 = ActiveCell, 1 = FirstCell, 2 = LastCell, 3 = LastEditableCell; otherwise this parameter represents a specific column index.</param>
    /// <param name="focusStatus">The focus status.</param>
    void ChangeFocusControl(int focusControl, ControlFocusStatus focusStatus);

    /// <summary>
    /// Determines whether the specified focus control is allowed to change.
    /// </summary>
    /// <param name="focusControl">The focus control.</param>
    /// <returns>
    ///   <c>true</c> if the specified focus control can change; otherwise, <c>false</c>.
    /// </returns>
    bool CanFocusChange(int focusControl);
  }
}
