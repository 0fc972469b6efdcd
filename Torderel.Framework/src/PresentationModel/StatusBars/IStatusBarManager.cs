namespace Torderel.Framework.PresentationModel.StatusBars
{
  using System;
  using System.Collections.ObjectModel;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Manages the StatusBarHosts.
  /// </summary>
  public interface IStatusBarManager
  {
    /// <summary>
    /// Gets a collection of all registered IStatusBarHosts belonging to the current <see cref="IWorkItem"/>.
    /// </summary>
    /// <value>The collection of all registered IStatusBarHosts.</value>
    [NotNull]
    ReadOnlyCollection<IStatusBarHost> Hosts { get; }

    /// <summary>
    /// Adds the new host.
    /// </summary>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="IStatusBarHost"/> belongs to.</param>
    /// <returns>A new instance of <see cref="IStatusBarHost"/> which belongs to the specified <paramref name="targetWorkItem"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    IStatusBarHost AddNewHost([NotNull]UIWorkItem targetWorkItem);

    /// <summary>
    /// Adds the new host.
    /// </summary>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="IStatusBarHost"/> belongs to.</param>
    /// <param name="blueprintKey">The initial configuration of the host.</param>
    /// <returns>A new instance of <see cref="IStatusBarHost"/> which belongs to the specified <paramref name="targetWorkItem"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    IStatusBarHost AddNewHost([NotNull]UIWorkItem targetWorkItem, string blueprintKey);

    /// <summary>
    /// Adds the new host.
    /// </summary>
    /// <param name="hostKey">The unique key identifying the host object.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="IStatusBarHost"/> belongs to.</param>
    /// <returns>A new instance of <see cref="IStatusBarHost"/> which belongs to the specified <paramref name="targetWorkItem"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    IStatusBarHost AddNewHost(string hostKey, [NotNull]UIWorkItem targetWorkItem);

    /// <summary>
    /// Adds the new host when specify a custom host and node key.
    /// </summary>
    /// <param name="hostKey">The unique key identifying the host object.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="IStatusBarHost" /> belongs to.</param>
    /// <param name="blueprintKey">The blueprint key to use.</param>
    /// <returns>
    /// A new instance of <see cref="IStatusBarHost" /> which belongs to the specified <paramref name="targetWorkItem" />.
    /// </returns>
    /// <exception cref="System.ArgumentNullException"><paramref name="targetWorkItem" /> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    IStatusBarHost AddNewHost(string hostKey, [NotNull]UIWorkItem targetWorkItem, string blueprintKey);

    /// <summary>
    /// Adds the new host when specify a custom host and node key.
    /// </summary>
    /// <param name="hostKey">The unique key identifying the host object.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="IStatusBarHost" /> belongs to.</param>
    /// <param name="blueprintKey">The blueprint key to use.</param>
    /// <param name="settingsContextKey">The settings context key.</param>
    /// <returns>
    /// A new instance of <see cref="IStatusBarHost" /> which belongs to the specified <paramref name="targetWorkItem" />.
    /// </returns>
    /// <exception cref="System.ArgumentNullException"><paramref name="targetWorkItem" /> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    IStatusBarHost AddNewHost(string hostKey, [NotNull]UIWorkItem targetWorkItem, string blueprintKey, string settingsContextKey);

    /// <summary>
    /// Clones the specified host.
    /// </summary>
    /// <param name="hostKey">Key of the host to clone.</param>
    /// <param name="targetWorkItem">The work item.</param>
    /// <param name="cloneHostKey">The key of the new host (clone).</param>
    /// <param name="cloneTargetWorkItem">The work item the new host (clone) belongs to.</param>
    /// <returns>A <see cref="IStatusBarHost"/> instance or null if <paramref name="hostKey"/> doesn't exist.</returns>
    [NotNull]
    [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt; cloneHostKey:null => halt; cloneTargetWorkItem:null => halt")]
    IStatusBarHost CloneHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem, [NotNull]string cloneHostKey, [NotNull]UIWorkItem cloneTargetWorkItem);

    /// <summary>
    /// Gets the host.
    /// </summary>
    /// <param name="hostKey">The unique key identifying the host object.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="IStatusBarHost" /> belongs to.</param>
    /// <returns>The <see cref="IStatusBarHost"/> named <paramref name="hostKey"/> or <c>null</c>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [CanBeNull]
    [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt")]
    IStatusBarHost GetHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);

    /// <summary>
    /// Removes the host.
    /// </summary>
    /// <param name="host">The host.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the <see cref="IStatusBarHost"/> belongs to.</param>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [ContractAnnotation("host:null => halt; targetWorkItem:null => halt")]
    void RemoveHost([NotNull]IStatusBarHost host, [NotNull]UIWorkItem targetWorkItem);

    /// <summary>
    /// Removes the host.
    /// </summary>
    /// <param name="hostKey">The unique key identifying the host object.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the <see cref="IStatusBarHost"/> belongs to.</param>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [ContractAnnotation("hostKey:null => halt; targetWorkItem:null => halt")]
    void RemoveHost([NotNull]string hostKey, [NotNull]UIWorkItem targetWorkItem);
  }
}
