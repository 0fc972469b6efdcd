namespace Torderel.Framework.PresentationModel.ShellExtensions
{
  using System.Collections.Generic;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Defines a mapper interface which is used to map <see cref="KeyCodes"/> to actions (command).
  /// </summary>
  public interface IKeyCodeToActionMapper
  {
    /// <summary>
    /// Gets a collection of the added mappings.
    /// </summary>
    /// <value>An collection of type <see cref="IKeyCodeToActionMapping"/>.</value>
    [NotNull]
    IEnumerable<IKeyCodeToActionMapping> Mappings { get; }

    /// <summary>
    /// Adds the mapping of the specified Keycod to action (command) combination.
    /// </summary>
    /// <param name="keyCode">The keycode to map.</param>
    /// <param name="actionKey">The the command's key to map.</param>
    /// <returns><c>true</c> if the mapping was added successfully; otherwise <c>false</c>.</returns>
    /// <remarks>When <paramref name="actionKey"/> is <c>null</c> or empty a  <see cref="System.ArgumentException"/> will be raised.</remarks>
    bool AddMapping(KeyCodes keyCode, string actionKey);

    /// <summary>
    /// Searches for a specific <see cref="IKeyCodeToActionMapping"/> within the collection an returns a collection of the found mappings.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <exception cref="System.ArgumentNullException"><paramref name="match"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("match:null => halt")]
    IEnumerable<IKeyCodeToActionMapping> FindMappings([NotNull]System.Predicate<IKeyCodeToActionMapping> match);

    /// <summary>
    /// Removes the mapping of the specified Keycod to action (command) combination.
    /// </summary>
    /// <param name="keyCode">The keycode to disengage from the action.</param>
    /// <param name="actionKey">The action (command's key) to unmap.</param>
    /// <returns><c>true</c> if the mapping was removed successfully; otherwise <c>false</c>.</returns>
    /// <remarks>When <paramref name="actionKey"/> is <c>null</c> or empty a <see cref="System.ArgumentException"/> will be raised.</remarks>
    bool RemoveMapping(KeyCodes keyCode, string actionKey);
  }
}
