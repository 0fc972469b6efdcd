using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.ResourceDataModel
{
  /// <summary>
  /// Provides a contract for managing the registered resource data handlers
  /// and for retrieving resources from them.
  /// </summary>
  public interface IResourceDataManager
  {
    /// <summary>
    /// Gets a read-only list of all registered resource data handlers.
    /// </summary>
    [NotNull]
    ReadOnlyCollection<IResourceDataHandler> ResourceDataHandlers { get; }

    /// <summary>
    /// Registers an existing resource data handler under the specified key.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="handler">The handler to register.</param>
    void AddResourceDataHandler(String key, [NotNull] IResourceDataHandler handler);

    /// <summary>
    /// Creates and registers a new resource data handler of the specified type.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="handlerType">The type of the handler to create.</param>
    /// <param name="fallbackResourceDataHandlerKey">The key of the handler to use if a resource cannot be found.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <param name="configurationContext">The configuration context.</param>
    /// <returns>The created handler.</returns>
    IResourceDataHandler AddNewResourceDataHandler(String key, Type handlerType, string fallbackResourceDataHandlerKey, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);

    /// <summary>
    /// Creates and registers a new resource data handler of the specified type.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="handlerType">The type of the handler to create.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <param name="configurationContext">The configuration context.</param>
    /// <returns>The created handler.</returns>
    IResourceDataHandler AddNewResourceDataHandler(String key, Type handlerType, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);

    /// <summary>
    /// Creates and registers a new resource data handler of the specified type.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="handlerType">The type of the handler to create.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <returns>The created handler.</returns>
    [Obsolete("Use 'IResourceDataHandler AddNewResourceDataHandler(String key, Type handlerType, string fallbackResourceDataHandlerKey, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);' instead")]
    IResourceDataHandler AddNewResourceDataHandler(String key, Type handlerType, IDictionary<String, Object> parameters);

    /// <summary>
    /// Creates and registers a new resource data handler of the specified type.
    /// </summary>
    /// <param name="handlerType">The type of the handler to create.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <returns>The created handler.</returns>
    [Obsolete("Use 'IResourceDataHandler AddNewResourceDataHandler(String key, Type handlerType, string fallbackResourceDataHandlerKey, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);' instead")]
    IResourceDataHandler AddNewResourceDataHandler(Type handlerType, IDictionary<String, Object> parameters);

    /// <summary>
    /// Creates and registers a new resource data handler whose type is referenced by a type catalog key.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="typeKeyRef">The type catalog key of the handler type.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <param name="configurationContext">The configuration context.</param>
    /// <returns>The created handler.</returns>
    IResourceDataHandler AddNewResourceDataHandler(String key, string typeKeyRef, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);

    /// <summary>
    /// Creates and registers a new resource data handler whose type is referenced by a type catalog key.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="typeKeyRef">The type catalog key of the handler type.</param>
    /// <param name="fallbackResourceDataHandlerKey">The key of the handler to use if a resource cannot be found.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <param name="configurationContext">The configuration context.</param>
    /// <returns>The created handler.</returns>
    IResourceDataHandler AddNewResourceDataHandler(String key, string typeKeyRef, string fallbackResourceDataHandlerKey, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);

    /// <summary>
    /// Creates and registers a new resource data handler whose type is referenced by a type catalog key.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <param name="typeKeyRef">The type catalog key of the handler type.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <returns>The created handler.</returns>
    [Obsolete("Use 'IResourceDataHandler AddNewResourceDataHandler(String key, string typeKeyRef, string fallbackResourceDataHandlerKey, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);' instead")]
    IResourceDataHandler AddNewResourceDataHandler(String key, string typeKeyRef, IDictionary<String, Object> parameters);

    /// <summary>
    /// Creates and registers a new resource data handler whose type is referenced by a type catalog key.
    /// </summary>
    /// <param name="typeKeyRef">The type catalog key of the handler type.</param>
    /// <param name="parameters">The creation parameters.</param>
    /// <returns>The created handler.</returns>
    [Obsolete("Use 'IResourceDataHandler AddNewResourceDataHandler(String key, string typeKeyRef, string fallbackResourceDataHandlerKey, IDictionary<String, Object> parameters, IConfigurationContext configurationContext);' instead")]
    IResourceDataHandler AddNewResourceDataHandler(string typeKeyRef, IDictionary<String, Object> parameters);

    /// <summary>
    /// Gets the resource data handler registered under the specified key.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    /// <returns>The handler, or null if none is registered under the key.</returns>
    [CanBeNull]
    IResourceDataHandler GetResourceDataHandler([NotNull] String key);

    /// <summary>
    /// Gets the resource data handlers that support the specified type.
    /// </summary>
    /// <param name="supportedType">The supported type.</param>
    /// <returns>The matching handlers.</returns>
    [Obsolete("Don't use this method anymore. It will be removed in the next version. Use the property 'ResourceDataHandlers' instead")]
    ReadOnlyCollection<IResourceDataHandler> GetResourceDataHandlersFromType(Type supportedType);

    /// <summary>
    /// Unregisters the resource data handler with the specified key.
    /// </summary>
    /// <param name="key">The key of the handler.</param>
    void RemoveResourceDataHandler(String key);

    /// <summary>
    /// Gets the resource with the specified id.
    /// </summary>
    /// <typeparam name="TType">The type of the resource.</typeparam>
    /// <param name="id">The id of the resource.</param>
    /// <returns>The resource, or null if it cannot be found.</returns>
    [CanBeNull]
    [ContractAnnotation("id:null => null")]
    TType Get<TType>(String id);

    /// <summary>
    /// Gets the resource with the specified id from the specified resource data handler.
    /// </summary>
    /// <typeparam name="TType">The type of the resource.</typeparam>
    /// <param name="id">The id of the resource.</param>
    /// <param name="resourceDataHandlerKey">The key of the handler to use.</param>
    /// <returns>The resource, or null if it cannot be found.</returns>
    [CanBeNull]
    [ContractAnnotation("id:null => null")]
    TType Get<TType>(String id, [NotNull] String resourceDataHandlerKey);

    /// <summary>
    /// Gets the resource with the specified id from the specified resource data handler,
    /// using its fallback handlers if the resource cannot be found.
    /// </summary>
    /// <typeparam name="TType">The type of the resource.</typeparam>
    /// <param name="id">The id of the resource.</param>
    /// <param name="resourceDataHandlerKey">The key of the handler to use.</param>
    /// <returns>The resource, or null if it cannot be found.</returns>
    [CanBeNull]
    [ContractAnnotation("resourceDataHandlerKey:null => halt")]
    TType GetUsingFallback<TType>(String id, [NotNull] String resourceDataHandlerKey);

    /// <summary>
    /// Clears the cache of all registered resource data handlers.
    /// </summary>
    void ClearCache();

    /// <summary>
    /// Occurs when a new resource handler has been registered.
    /// </summary>
    [EventPublication(ResourceDataEventTopics.ResourceHandlerAdded)]
    event EventHandler<DataEventArgs<String>> ResourceHandlerAdded;

    /// <summary>
    /// Occurs when an existing resource handler has been unregistered.
    /// </summary>
    [EventPublication(ResourceDataEventTopics.ResourceHandlerRemoved)]
    event EventHandler<DataEventArgs<String>> ResourceHandlerRemoved;
  }
}
