namespace Torderel.Framework.PresentationModel.SmartParts
{
  using System;
  using System.Collections.ObjectModel;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Provides methods to control SmartPart adding, removing and activation.
  /// </summary>
  /// <remarks>
  /// Keep in mind only one SmartPartManager is allowed per WorkItem.
  /// </remarks>
  public interface ISmartPartManager
  {
    /// <summary>
    /// Occurs when a SmartPart has been added.
    /// </summary>
    event EventHandler<SmartPartEventArgs> SmartPartAdded;

    /// <summary>
    /// Occurs when a SmartPart has been removed.
    /// </summary>
    event EventHandler<SmartPartEventArgs> SmartPartRemoved;

    /// <summary>
    /// Gets the registered SmartParts.
    /// </summary>
    /// <value>Registered SmartParts.</value>
    [NotNull]
    ReadOnlyCollection<ISmartPart> SmartParts { get; }

    /// <summary>
    /// Adds a new SmartPart to the collection while resolving its dependencies.
    /// </summary>
    /// <param name="smartPartKey">Explicit key for this SmartPart. If <c>null</c> it will be automatically created.</param>
    /// <param name="smartPartType">the type of the new SmartPart.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the new SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <returns>The newly created SmartPart instance that implements <see cref="ISmartPart"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    ISmartPart AddNewSmartPart([CanBeNull] string smartPartKey, Type smartPartType, [NotNull] UIWorkItem targetWorkItem);

    /// <summary>
    /// Adds a new SmartPart to the collection while resolving its dependencies.
    /// </summary>
    /// <typeparam name="TSmartPartType">The type of the SmartPart <typeparamref name="TSmartPartType"/>.</typeparam>
    /// <param name="smartPartKey">Explicit key for this SmartPart. If <c>null</c> it will be automatically created.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the new SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <returns>The newly created SmartPart instance that implements <see cref="ISmartPart"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    TSmartPartType AddNewSmartPart<TSmartPartType>([CanBeNull] string smartPartKey, [NotNull] UIWorkItem targetWorkItem)
      where TSmartPartType : ISmartPart;

    /// <summary>
    /// Adds a new SmartPart to the collection while resolving its dependencies.
    /// </summary>
    /// <param name="smartPartKey">Explicit key for this SmartPart. If <c>null</c> it will be automatically created.</param>
    /// <param name="typeCatalogKey">The catalog key of the new SmartPart.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the new SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <returns>The newly created SmartPart instance that implements <see cref="ISmartPart"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("targetWorkItem:null => halt")]
    ISmartPart AddNewSmartPart([CanBeNull] string smartPartKey, string typeCatalogKey, [NotNull] UIWorkItem targetWorkItem);

    /// <summary>
    /// Gets a SmartPart by key that matches the filter <paramref name="smartPartKey"/>.
    /// </summary>
    /// <param name="smartPartKey">Identifier key.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the new SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <returns>SmartPart if found.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [CanBeNull]
    [ContractAnnotation("smartPartKey:null => halt; targetWorkItem:null => halt")]
    ISmartPart GetSmartPart([NotNull] string smartPartKey, [NotNull] UIWorkItem targetWorkItem);

    /// <summary>
    /// Registers the specified SmartPart adapter provider to the provider registry.
    /// </summary>
    /// <param name="smartPartAdapterProviderToRegister">The SmartPart adapter provider to register.</param>
    /// <exception cref="ArgumentNullException"><paramref name="smartPartAdapterProviderToRegister"/> must not be <c>null</c>.</exception>
    void RegisterSmartPartAdapterProvider([NotNull]ISmartPartAdapterProvider smartPartAdapterProviderToRegister);

    /// <summary>
    /// Removes a SmartPart from the collection.
    /// </summary>
    /// <param name="smartPartToRemove">The SmartPart to remove.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <exception cref="ArgumentNullException"><paramref name="smartPartToRemove"/> must not be <c>null</c>.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [ContractAnnotation("smartPartToRemove:null => halt; targetWorkItem:null => halt")]
    void RemoveSmartPart([NotNull] ISmartPart smartPartToRemove, [NotNull] UIWorkItem targetWorkItem);

    /// <summary>
    /// Removes a SmartPart from the collection.
    /// </summary>
    /// <param name="smartPartKey">The key identifying the SmartPart to remove.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <exception cref="ArgumentNullException"><paramref name="smartPartKey"/> must not be <c>null</c>.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="targetWorkItem"/> must not be <c>null</c>.</exception>
    [ContractAnnotation("smartPartKey:null => halt; targetWorkItem:null => halt")]
    void RemoveSmartPart([NotNull] string smartPartKey, [NotNull] UIWorkItem targetWorkItem);

    /// <summary>
    /// Unregisters the specified SmartPart adapter provider from the provider registry.
    /// </summary>
    /// <param name="smartPartAdapterProviderToUnregister">The SmartPart adapter provider to unregister.</param>
    /// <exception cref="ArgumentNullException"><paramref name="smartPartAdapterProviderToUnregister"/> must not be <c>null</c>.</exception>
    void UnregisterSmartPartAdapterProvider([NotNull]ISmartPartAdapterProvider smartPartAdapterProviderToUnregister);
  }
}
