namespace Torderel.Framework.PresentationModel.ShellExtensions
{
  /// <summary>
  /// Defines an mapper interface to map commands to help ids.
  /// </summary>
  /// <remarks>This interface is supposed to replace the <see cref="IActionToHelpLinkMappings"/> interface.</remarks>
  public interface IActionToHelpLinkMapper
  {
    /// <summary>
    /// Adds a mapping for the specified action (command) key to a help link id.
    /// </summary>
    /// <param name="actionKey">The action key (the command's key).</param>
    /// <param name="helpLinkId">The help link dictionary key.</param>
    /// <param name="actionContextLevelKey">The name of the workspace name to lookup in.</param>
    /// <remarks>When <paramref name="actionKey"/> or <paramref name="helpLinkId"/> are <c>null</c> or empty a
    ///  <see cref="System.ArgumentException"/> will be raised.</remarks>
    void AddMapping(string actionKey, string helpLinkId, string actionContextLevelKey = "Application");

    /// <summary>
    /// Removes the specific mapping of an action key to a help link id.
    /// </summary>
    /// <param name="actionKey">The action key to remove.</param>
    /// <param name="actionContextLevelKey">The name of the workspace name to lookup in.</param>
    /// <remarks>When <paramref name="actionKey"/> or <paramref name="actionContextLevelKey"/> are <c>null</c> or empty a <see cref="System.ArgumentException"/> will be raised.</remarks>
    void RemoveMapping(string actionKey, string actionContextLevelKey = "Application");
  }
}
