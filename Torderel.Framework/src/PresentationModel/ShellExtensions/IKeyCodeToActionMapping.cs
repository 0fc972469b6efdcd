namespace Torderel.Framework.PresentationModel.ShellExtensions
{
  /// <summary>
  /// Represents the mapping of a certain <see cref="KeyCodes"/> to an action (command).
  /// </summary>
  public interface IKeyCodeToActionMapping
  {
    /// <summary>
    /// Gets the action's (command) key.
    /// </summary>
    /// <value>The action key.</value>
    string ActionKey { get; }

    /// <summary>
    /// Gets the key code.
    /// </summary>
    /// <value>The key code.</value>
    KeyCodes KeyCode { get; }
  }
}
