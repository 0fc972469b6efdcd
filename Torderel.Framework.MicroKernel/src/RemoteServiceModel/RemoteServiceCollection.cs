#define TRACE
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.RemoteServiceModel
{
  /// <summary>
  /// A <see cref="RemoteServiceCollection"/> contains the collection of services for a particular <see cref="WorkItem"/>.
  /// </summary>
  [DebuggerDisplay("SearchMode = Up")]
  [DebuggerTypeProxy(typeof(RemoteServiceCollection_DebuggerTypeProxy))]
  public class RemoteServiceCollection : ICollection, IEnumerable<KeyValuePair<RemoteServiceDependencyResolutionLocatorKey, object>>
  {
    #region Private fields (5) 

    [NotNull]
    private readonly IReadWriteLocator locator;
    // The workitem for this RemoteServiceCollection
    private readonly WorkItem workItem;

    private readonly ILifetimeContainer container;
    private readonly IBuilder<BuilderStage> builder;
    private readonly RemoteServiceCollection parent;
    [CanBeNull]
    private ITypeCatalog typeCatalog;

    #endregion Private fields 

    #region Constructors (1) 

    /// <summary>
    /// Initializes a new instance of a <see cref="RemoteServiceCollection"/> with the specified services.
    /// </summary>
    /// <param name="container">The services cache to use to cache added services.</param>
    /// <param name="locator"></param>
    /// <param name="builder"></param>
    /// <param name="parent">The parent <see cref="RemoteServiceCollection"/>.</param>
    /// <exception cref="ArgumentNullException"><paramref name="locator"/> is a null reference (Nothing in Visual Basic).</exception>
    public RemoteServiceCollection(
      ILifetimeContainer container,
      [NotNull] IReadWriteLocator locator,
      IBuilder<BuilderStage> builder,
      RemoteServiceCollection parent)
    {
      Guard.ArgumentNotNull(locator, nameof(locator));
      // The locator is the lock object for the whole collection (see SyncRoot), so reading the
      // WorkItem here uses the same lock as every other access.
      lock (locator)
      {
        // The WorkItem may be null; then the type catalog step is skipped.
        this.workItem = locator.Get<WorkItem>(
          new DependencyResolutionLocatorKey(typeof(WorkItem), null));
      }

      this.parent = parent;
      this.container = container;
      this.locator = locator;
      this.builder = builder;
    }

    #endregion Constructors 

    #region Properties (2)

    /// <summary>
    /// Get the TypeCatalog for this WorkItem
    /// </summary>
    [CanBeNull]
    private ITypeCatalog TypeCatalog
    {
      get
      {
        // The catalog is looked up lazily and cached once it is found. While it is null, it is
        // looked up again on every access.
        if(this.typeCatalog == null && this.workItem != null)
        {
          // get the typecatalog with Parent recursion
          this.typeCatalog = this.workItem.ServicesOrFail.Get<ITypeCatalog>(false);
        }

        return this.typeCatalog;
      }
    }

    /// <summary>
    /// Used when a service is added or removed
    /// </summary>
    [Obsolete("The property Count is not supported by this RemoteServiceCollection class", true)]
    protected int Count
    {
      get
      {
        return ((ICollection)this).Count;
      }
    }

    /// <summary>
    /// In this implementation always returns true
    /// </summary>
    /// <value></value>
    protected static bool IsSynchronized
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Gets an object that can be used to synchronized the collection.
    /// </summary>
    /// <value>An <see cref="Object"/> that can be used to synchronize the collection.</value>
    [NotNull]
    protected internal object SyncRoot
    {
      get
      {
        return this.locator;
      }
    }

    #endregion Properties 

    #region Public methods (1) 

    /// <summary>
    /// Returns an enumerator that iterates through the collection. 
    /// </summary>
    public IEnumerator<KeyValuePair<RemoteServiceDependencyResolutionLocatorKey, object>> GetEnumerator()
    {
      IReadableLocator currentLocator = this.locator;
      List<KeyValuePair<RemoteServiceDependencyResolutionLocatorKey, object>> list = 
        new List<KeyValuePair<RemoteServiceDependencyResolutionLocatorKey, object>>();
      // Entries from every locator in the parent chain are listed, nearest first, so a shadowed
      // key can show up more than once.
      do
      {
        // make a local copy to provide thread safety
        lock(currentLocator)
        {
          foreach(KeyValuePair<object, object> kvp in currentLocator)
          {
            // Only entries with remote service keys are listed; other entries that share the
            // locator are skipped.
            if(kvp.Key is RemoteServiceDependencyResolutionLocatorKey key)
            {
              list.Add(new KeyValuePair<RemoteServiceDependencyResolutionLocatorKey, object>(key, kvp.Value));
            }
          }
        }

        var outerLocator = currentLocator.ParentLocator;
        currentLocator = outerLocator;
      }
      while(currentLocator != null);

      return list.GetEnumerator();
    }
    #endregion Public methods 

    #region Explicit Interface Methods (4) 

    void ICollection.CopyTo(Array array, int index)
    {
      CopyTo(array, index);
    }

    #region Properties (2) 

    [Obsolete("The property Count is not supported by this ServiceCollection class", true)]
    int ICollection.Count
    {
      get
      {
        // The number of services is not known, because parents and on-demand entries are resolved
        // lazily, so Count always throws.
        throw new NotSupportedException();
      }
    }

    bool ICollection.IsSynchronized
    {
      get
      {
        return IsSynchronized;
      }
    }

    object ICollection.SyncRoot
    {
      get
      {
        return SyncRoot;
      }
    }

    #endregion Properties 

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion Explicit Interface Methods 

    #region Non-Public methods (2) 

    /// <summary>
    /// Supports a simple iteration over a collection
    /// </summary>
    /// <param name="array"></param>
    /// <param name="index"></param>
    /// <exception cref="NotSupportedException">This method is not supported and will always throw a NotSupportedException.</exception>
    protected static void CopyTo(Array array, int index)
    {
      // Copying always throws, like Count.
      throw new NotSupportedException();
    }

    #endregion Non-Public methods 

    /// <summary>
    /// Registers a remote service instance as a dependency in this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="registerAs">The type to register the service as.</param>
    /// <param name="remoteServiceInstance">The remote service instance to register.</param>
    /// <returns>The key under which the instance was registered.</returns>
    [NotNull]
    [ContractAnnotation("registerAs:null => halt; remoteServiceInstance:null => halt")]
    public RemoteServiceDependencyResolutionLocatorKey RegisterDependency([NotNull] Type registerAs, [NotNull] object remoteServiceInstance)
    {
      return RegisterDependency(registerAs, null, remoteServiceInstance);
    }

    /// <summary>
    /// Registers a remote service instance as a dependency in this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="registerAs">The type to register the service as.</param>
    /// <param name="key">A unique key to register the service.</param>
    /// <param name="remoteServiceInstance">The remote service instance to register.</param>
    /// <returns>The key under which the instance was registered.</returns>
    [NotNull]
    [ContractAnnotation("registerAs:null => halt; remoteServiceInstance:null => halt")]
    public RemoteServiceDependencyResolutionLocatorKey RegisterDependency([NotNull] Type registerAs,
                                                                          string key,
                                                                          [NotNull] object remoteServiceInstance)
    {
      Guard.ArgumentNotNull(remoteServiceInstance, nameof(remoteServiceInstance));
      Guard.ArgumentNotNull(registerAs, nameof(registerAs));

      Type instanceType = remoteServiceInstance.GetType();
      // Value types are rejected, because instances are matched by reference when several keys
      // share one instance.
      if(instanceType.IsValueType)
      {
        throw new ArgumentException(Resources.ValueTypeNotSupported);
      }

      Guard.TypeIsAssignableFromType(registerAs, instanceType, nameof(remoteServiceInstance));

      var locatorKey = new RemoteServiceDependencyResolutionLocatorKey(registerAs, key);
      lock(this.locator)
      {
        if(this.locator.Contains(locatorKey, SearchMode.Local))
        {
          Tracer.Error(Namespace.TraceCategory, Resources.DuplicateRemoteService, key, registerAs.FullName);
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateRemoteService, key, registerAs.FullName));
        }

        this.locator.Add(locatorKey, remoteServiceInstance);
        // The instance may already be in the container from another key, so it is added only once.
        if(!this.container.Contains(remoteServiceInstance))
        {
          this.container.Add(remoteServiceInstance);
        }
      }

      return locatorKey;
    }

    /// <summary>
    /// Removes a dependency registered with <see cref="RegisterDependency(Type, string, object)"/>.
    /// </summary>
    /// <param name="key">The key returned by the registration.</param>
    public void UnregisterDependency([NotNull] RemoteServiceDependencyResolutionLocatorKey key)
    {
      Guard.ArgumentNotNull(key, nameof(key));

      lock(this.locator)
      {
        object item = this.locator.Get(key, SearchMode.Local);
        if(item == null)
        {
          // Unknown keys are ignored, and only local registrations can be removed; nothing is
          // removed from the parents.
          return;
        }

        this.locator.Remove(key);

        if(this.container.Contains(item))
        {
          // keep the instance if it is still used with another key
          if(this.locator.Any(pair => ReferenceEquals(pair.Value, item)))
          {
            return;
          }

          this.container.Remove(item);
        }
      }
    }

    /// <summary>
    /// Add a Remote Service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceInstance">The remote service instance to add.</param>
    [ContractAnnotation("remoteServiceInstance:null => halt")]
    public void Add<TRemoteService>([NotNull] TRemoteService remoteServiceInstance)
    {
      Add(typeof(TRemoteService), null, remoteServiceInstance);
    }

    [ContractAnnotation("remoteServiceType:null => halt; remoteServiceInstance:null => halt")]
    public void Add([NotNull] Type remoteServiceType, [NotNull] object remoteServiceInstance)
    {
      Add(remoteServiceType, null, remoteServiceInstance);
    }

    [ContractAnnotation("remoteServiceInstance:null => halt")]
    public void Add<TRemoteService>([CanBeNull] string key, [NotNull] TRemoteService remoteServiceInstance)
    {
      Add(typeof(TRemoteService), key, remoteServiceInstance);
    }

    /// <summary>
    /// Add a Remote Service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The type to register the service as.</param>
    /// <param name="key">A uniquee key to register the service.</param>
    /// <param name="remoteServiceInstance">The remote service instance to add.</param>
    [ContractAnnotation("remoteServiceType:null => halt; remoteServiceInstance:null => halt")]
    public void Add([NotNull] Type remoteServiceType,
                    string key,
                    [NotNull] object remoteServiceInstance)
    {
      Guard.ArgumentNotNull(remoteServiceInstance, nameof(remoteServiceInstance));
      Guard.ArgumentNotNull(remoteServiceType, nameof(remoteServiceType));

      Build(remoteServiceInstance.GetType(),
            remoteServiceType,
            key,
            null, null,
            remoteServiceInstance);
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    public void AddOnDemand<TRemoteService>()
    {
      AddOnDemand(typeof(TRemoteService), typeof(TRemoteService));
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <typeparam name="TRegisterAs">The <see cref="Type"/> that the service should be registered as.</typeparam>
    public void AddOnDemand<TRemoteService, TRegisterAs>()
    {
      AddOnDemand(typeof(TRemoteService), typeof(TRegisterAs));
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <param name="key">A unique key to register the service.</param>
    public void AddOnDemand<TRemoteService>(string key)
    {
      AddOnDemand(typeof(TRemoteService), typeof(TRemoteService), key);
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <typeparam name="TRegisterAs">The <see cref="Type"/> that the service should be registered as.</typeparam>
    /// <param name="key">A unique key to register the service.</param>
    public void AddOnDemand<TRemoteService, TRegisterAs>(string key)
    {
      AddOnDemand(typeof(TRemoteService), typeof(TRegisterAs), key);
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    [ContractAnnotation("remoteServiceType:null => halt")]
    public void AddOnDemand([NotNull] Type remoteServiceType)
    {
      AddOnDemand(remoteServiceType, remoteServiceType, null);
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="registerAs">The <see cref="Type"/> that the service should be registered as.</param>
    [ContractAnnotation("remoteServiceType:null => halt")]
    public void AddOnDemand([NotNull] Type remoteServiceType, Type registerAs)
    {
      AddOnDemand(remoteServiceType, registerAs, null);
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="key">A unique key to register the service.</param>
    [ContractAnnotation("remoteServiceType:null => halt")]
    public void AddOnDemand([NotNull] Type remoteServiceType, string key)
    {
      AddOnDemand(remoteServiceType, remoteServiceType, key);
    }

    /// <summary>
    /// Add a service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="registerAs">The <see cref="Type"/> that the service should be registered as.</param>
    /// <param name="key">A unique key to register the service.</param>
    [ContractAnnotation("remoteServiceType:null => halt")]
    public void AddOnDemand([NotNull] Type remoteServiceType, Type registerAs, string key)
    {
      Guard.ArgumentNotNull(remoteServiceType, nameof(remoteServiceType));

      // A null registerAs means the service is registered as its own type.
      if(registerAs == null)
      {
        registerAs = remoteServiceType;
      }

      AddPlaceholder(remoteServiceType, registerAs, key);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <returns>The new service instance</returns>
    [NotNull]
    public TRemoteService AddNew<TRemoteService>()
    {
      return (TRemoteService)AddNew(typeof(TRemoteService), typeof(TRemoteService));
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <param name="key">A unique key to register the service.</param>
    /// <returns>The new service instance</returns>
    [NotNull]
    public TRemoteService AddNew<TRemoteService>(string key)
    {
      return (TRemoteService)AddNew(typeof(TRemoteService), typeof(TRemoteService), key);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <typeparam name="TRegisterAs">The <see cref="Type"/> that the service should be registered as.</typeparam>
    /// <returns>The new service instance</returns>
    [NotNull]
    public TRemoteService AddNew<TRemoteService, TRegisterAs>()
    {
      return (TRemoteService)AddNew(typeof(TRemoteService), typeof(TRegisterAs));
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <typeparam name="TRegisterAs">The <see cref="Type"/> that the service should be registered as.</typeparam>
    /// <param name="key">A unique key to register the service.</param>
    /// <returns>The new service instance</returns>
    [NotNull]
    public TRemoteService AddNew<TRemoteService, TRegisterAs>(string key)
    {
      return (TRemoteService)AddNew(typeof(TRemoteService), typeof(TRegisterAs), key);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <returns>The new service instance</returns>
    [NotNull, ContractAnnotation("remoteServiceType:null => halt;")]
    public object AddNew([NotNull] Type remoteServiceType)
    {
      return AddNew(remoteServiceType, remoteServiceType);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="key">A unique key to register the service.</param>
    /// <returns>The new service instance</returns>
    [NotNull, ContractAnnotation("remoteServiceType:null => halt;")]
    public object AddNew([NotNull] Type remoteServiceType, string key)
    {
      return AddNew(remoteServiceType, remoteServiceType, key);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="registerAs">The <see cref="Type"/> that the service should be registered as.</param>
    /// <returns>The new service instance</returns>
    [NotNull]
    [ContractAnnotation("remoteServiceType:null => halt; registerAs:null => halt")]
    public object AddNew([NotNull] Type remoteServiceType, [NotNull] Type registerAs)
    {
      return AddNew(remoteServiceType, registerAs, null);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="registerAs">The <see cref="Type"/> that the service should be registered as.</param>
    /// <param name="key">A unique key to register the service.</param>
    /// <returns>The new service instance</returns>
    [NotNull, ContractAnnotation("remoteServiceType:null => halt; registerAs:null => halt")]
    public object AddNew([NotNull] Type remoteServiceType, [NotNull] Type registerAs, string key)
    {
      return AddNew(remoteServiceType, registerAs, key, null, null);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/> with a parametrized endpoint.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <param name="realKey">A unique key to register the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <returns>The new service instance</returns>
    [NotNull]
    public TRemoteService AddNew<TRemoteService>(string realKey,
                                                 string templateKey,
                                                 IDictionary<string, string> templateParameter)
    {
      return (TRemoteService)AddNew(typeof(TRemoteService),
                                    typeof(TRemoteService),
                                    realKey,
                                    templateKey,
                                    templateParameter);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/> with a parametrized endpoint.
    /// </summary>
    /// <typeparam name="TRemoteService">The <see cref="Type"/> of service to add.</typeparam>
    /// <typeparam name="TRegisterAs">The <see cref="Type"/> that the service should be registered as.</typeparam>
    /// <param name="realKey">A unique key to register the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <returns>The new service instance</returns>
    [NotNull]
    public TRemoteService AddNew<TRemoteService, TRegisterAs>(string realKey,
                                                              string templateKey,
                                                              IDictionary<string, string> templateParameter)
    {
      return (TRemoteService)AddNew(typeof(TRemoteService),
                                    typeof(TRegisterAs),
                                    realKey,
                                    templateKey,
                                    templateParameter);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/> with a parametrized endpoint.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="realKey">A unique key to register the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <returns>The new service instance</returns>
    [NotNull, ContractAnnotation("remoteServiceType:null => halt")]
    public object AddNew([NotNull] Type remoteServiceType,
                         string realKey,
                         string templateKey,
                         IDictionary<string, string> templateParameter)
    {
      return AddNew(remoteServiceType, remoteServiceType, realKey, templateKey, templateParameter);
    }

    /// <summary>
    /// Add a new service to this <see cref="RemoteServiceCollection"/> with a parametrized endpoint.
    /// </summary>
    /// <param name="remoteServiceType">The <see cref="Type"/> of service to add.</param>
    /// <param name="registerAs">The <see cref="Type"/> that the service should be registered as.</param>
    /// <param name="realKey">A unique key to register the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <returns>The new service instance</returns>
    [NotNull, ContractAnnotation("remoteServiceType:null => halt; registerAs:null => halt")]
    public object AddNew([NotNull] Type remoteServiceType,
                         [NotNull] Type registerAs,
                         string realKey,
                         string templateKey,
                         IDictionary<string, string> templateParameter)
    {
      Guard.ArgumentNotNull(remoteServiceType, nameof(remoteServiceType));
      Guard.ArgumentNotNull(registerAs, nameof(registerAs));

      return Build(remoteServiceType, registerAs, realKey, templateKey, templateParameter, null);
    }

    /// <summary>
    /// Returns a value indicating whether the specified type is registered with services
    /// in this <see cref="IServiceCollection"/> or any parent <see cref="IServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteService">The type to search for.</typeparam>
    /// <returns><b>true</b> if the service is registered; otherwise, <b>false</b>.</returns>  
    [Pure]
    public bool Contains<TRemoteService>()
    {
      return Contains(typeof(TRemoteService), null, SearchMode.Up);
    }

    /// <summary>
    /// Returns a value indicating whether the specified type is registered with services
    /// in this <see cref="IServiceCollection"/> or any parent <see cref="IServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The type to search for.</param>
    /// <returns><b>true</b> if the service is registered; otherwise, <b>false</b>.</returns>  
    [Pure]
    [ContractAnnotation("remoteServiceType:null => halt")]
    public bool Contains([NotNull] Type remoteServiceType)
    {
      return Contains(remoteServiceType, null, SearchMode.Up);
    }

    /// <summary>
    /// Returns a value indicating whether the specified type is registered with services
    /// in this <see cref="IServiceCollection"/> or any parent <see cref="IServiceCollection"/>.
    /// </summary>
    /// <typeparam name="TRemoteServiceType">The type to search for.</typeparam>
    /// <param name="key">The key that identifies the service.</param>
    /// <returns><b>true</b> if the service is registered; otherwise, <b>false</b>.</returns>  
    [Pure]
    public bool Contains<TRemoteServiceType>([CanBeNull] string key)
    {
      return Contains(typeof(TRemoteServiceType), key, SearchMode.Up);
    }

    /// <summary>
    /// Returns a value indicating whether the specified type is registered with services
    /// in this <see cref="IServiceCollection"/> or any parent <see cref="IServiceCollection"/>.
    /// </summary>
    /// <param name="key">The key that identifies the service.</param>
    /// <param name="remoteServiceType">The type to search for.</param>
    /// <returns><b>true</b> if the service is registered; otherwise, <b>false</b>.</returns>  
    [Pure]
    [ContractAnnotation("remoteServiceType:null => halt")]
    public bool Contains([NotNull] Type remoteServiceType, [CanBeNull] string key)
    {
      return Contains(remoteServiceType, key, SearchMode.Up);
    }

    /// <summary>
    /// Returns a value indicating whether the specified type is registered with services
    /// in this <see cref="IServiceCollection"/> or any parent <see cref="IServiceCollection"/>.
    /// </summary>
    /// <param name="key">The key that identifies the service.</param>
    /// <param name="remoteServiceType">The type to search for.</param>
    /// <param name="searchMode">Specifies how the hierarchy of containers is searched, if at all.</param>
    /// <returns><b>true</b> if the service is registered; otherwise, <b>false</b>.</returns>  
    [ContractAnnotation("remoteServiceType:null => halt")]
    [Pure]
    public bool Contains([NotNull] Type remoteServiceType, [CanBeNull] string key, SearchMode searchMode)
    {
      Guard.ArgumentNotNull(remoteServiceType, nameof(remoteServiceType));
      return Contains(new RemoteServiceDependencyResolutionLocatorKey(remoteServiceType, key), searchMode);
    }

    private bool Contains(RemoteServiceDependencyResolutionLocatorKey key, SearchMode searchMode)
    {
      lock(locator)
      {
        bool result = locator.Contains(key, SearchMode.Local);
        // The parent is searched only for SearchMode.Up, and only when the key is not registered
        // locally.
        if(!result && this.parent != null && searchMode == SearchMode.Up)
        {
          result = this.parent.Contains(key, searchMode);
        }

        return result;
      }
    }

    /// <summary> 
    /// Returns a value indicating whether the specified service is registered with this
    /// <see cref="RemoteServiceCollection"/>.
    /// </summary>
    /// <param name="remoteServiceType">The type to search for.</param>
    /// <param name="key">The key that identifies the service.</param>
    /// <returns><b>true</b> if the service is registered; otherwise, <b>false</b>.</returns>  
    [Pure]
    [ContractAnnotation("remoteServiceType:null => halt")]
    public bool ContainsLocal([NotNull] Type remoteServiceType, [CanBeNull] string key)
    {
      return Contains(remoteServiceType, key, SearchMode.Local);
    }

    /// <summary>
    /// Get the service with the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <b>Type</b> of the service to return.</typeparam>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [CanBeNull]
    public TRemoteService Get<TRemoteService>()
    {
      return (TRemoteService)Get(typeof(TRemoteService), null, null, null, false);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <b>Type</b> of the service to return.</typeparam>
    /// <param name="key">The key that identifies the service.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [CanBeNull]
    public TRemoteService Get<TRemoteService>([CanBeNull] string key)
    {
      return (TRemoteService)Get(typeof(TRemoteService), key, null, null, false);
    }

    /// <summary>
    /// Get the service with the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <b>Type</b> of the service to return.</typeparam>
    /// <param name="ensureExists"><c>true</c> if the service is required to exist, <c>false</c> otherwise.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull")]
    public TRemoteService Get<TRemoteService>(bool ensureExists)
    {
      return (TRemoteService)Get(typeof(TRemoteService), null, null, null, ensureExists);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <b>Type</b> of the service to return.</typeparam>
    /// <param name="key">The key that identifies the service.</param>
    /// <param name="ensureExists"><c>true</c> if the service is required to exist, <c>false</c> otherwise.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull")]
    public TRemoteService Get<TRemoteService>([CanBeNull] string key, bool ensureExists)
    {
      return (TRemoteService)Get(typeof(TRemoteService), key, null, null, ensureExists);
    }

    /// <summary>
    /// Get the service with the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <param name="remoteServiceType">The <b>Type</b> of the service to return.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [CanBeNull]
    public object Get([NotNull] Type remoteServiceType)
    {
      return Get(remoteServiceType, null, null, null, false);
    }

    /// <summary>
    /// Get the service with the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <param name="remoteServiceType">The <b>Type</b> of the service to return.</param>
    /// <param name="ensureExists"><c>true</c> if the service is required to exist, <c>false</c> otherwise.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull")]
    public object Get([NotNull] Type remoteServiceType, bool ensureExists)
    {
      return Get(remoteServiceType, null, null, null, ensureExists);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <param name="remoteServiceType">The <b>Type</b> of the service to return.</param>
    /// <param name="key">The key that identifies the service.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [Pure]
    [CanBeNull]
    public object Get([NotNull] Type remoteServiceType, [CanBeNull] string key)
    {
      return Get(remoteServiceType, key, null, null, false);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <param name="key">The key that identifies the service.</param>
    /// <param name="remoteServiceType">The <b>Type</b> of the service to return.</param>
    /// <param name="ensureExists"><c>true</c> if the service is required to exist, <c>false</c> otherwise.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull"), Pure]
    public object Get([NotNull] Type remoteServiceType, [CanBeNull] string key, bool ensureExists)
    {
      return Get(remoteServiceType, key, null, null, ensureExists);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <b>Type</b> of the service to return.</typeparam>
    /// <param name="realKey">The key that identifies the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [CanBeNull]
    [Pure]
    public TRemoteService Get<TRemoteService>([CanBeNull] string realKey,
                                              [CanBeNull] string templateKey,
                                              [CanBeNull] IDictionary<string, string> templateParameter)
    {
      return (TRemoteService)Get(typeof(TRemoteService), realKey, templateKey, templateParameter, false);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <typeparam name="TRemoteService">The <b>Type</b> of the service to return.</typeparam>
    /// <param name="realKey">The key that identifies the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <param name="ensureExists"><c>true</c> if the service is required to exist, <c>false</c> otherwise.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull"), Pure]
    public TRemoteService Get<TRemoteService>([CanBeNull] string realKey,
                                              [CanBeNull] string templateKey,
                                              [CanBeNull] IDictionary<string, string> templateParameter,
                                              bool ensureExists)
    {
      return (TRemoteService)Get(typeof(TRemoteService), realKey, templateKey, templateParameter, ensureExists);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <param name="remoteServiceType">The <b>Type</b> of the service to return.</param>
    /// <param name="realKey">The key that identifies the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [CanBeNull]
    [Pure]
    public object Get([NotNull] Type remoteServiceType,
                      [CanBeNull] string realKey,
                      [CanBeNull] string templateKey,
                      [CanBeNull] IDictionary<string, string> templateParameter)
    {
      return Get(remoteServiceType, realKey, templateKey, templateParameter, false);
    }

    /// <summary>
    /// Get the service of the specified <b>Type</b> and <b>name</b>.
    /// </summary>
    /// <param name="remoteServiceType">The <b>Type</b> of the service to return.</param>
    /// <param name="realKey">The key that identifies the service.</param>
    /// <param name="templateKey">The key of the endpoint</param>
    /// <param name="templateParameter"></param>
    /// <param name="ensureExists"><c>true</c> if the service is required to exist, <c>false</c> otherwise.</param>
    /// <returns>The service with the specified <b>Type</b> and <b>name</b>; otherwise null.</returns>
    [ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull"), Pure]
    public object Get([NotNull] Type remoteServiceType,
                      [CanBeNull] string realKey,
                      [CanBeNull] string templateKey,
                      [CanBeNull] IDictionary<string, string> templateParameter,
                      bool ensureExists)
    {
      Guard.ArgumentNotNull(remoteServiceType, nameof(remoteServiceType));

      object result = this.GetRemoteServiceUsingLocator(remoteServiceType, realKey);

      // first line recursive via parent
      if(result == null && this.parent != null)
      {
        // The parent is asked without ensureExists, so this collection can still try its own
        // catalog or endpoint fallback before failing.
        result = this.parent.Get(remoteServiceType, realKey, templateKey, templateParameter, false);
      }

      // second read from the TypeCatalog of the workitem
      if(result == null && this.workItem != null)
      {
        // get object from TypeCatalog
        result = GetRemoteServiceUsingTypeCatalog(remoteServiceType, realKey, templateKey, templateParameter, ensureExists);
      }

      if(result == null)
      {
        // maybe it is possible to create this service on demand (just interfaces and only Client-Side)
        result = BuildFromEndpoint(remoteServiceType, realKey, templateKey, templateParameter);
      }

      // fail if there is no service available
      if(ensureExists && result == null)
      {
        Tracer.Error(Namespace.TraceCategory, Resources.TraceRequiredRemoteServiceMissing, realKey, remoteServiceType);
        // A null key is reported as an empty string in the exception.
        throw new RemoteServiceMissingException(remoteServiceType, realKey ?? "");
      }

      return result;
    }

    /// <summary>
    /// Remove a service from this <see cref="RemoteServiceCollection"/>.
    /// </summary> 
    public void Remove<TRemoteService>()
    {
      Remove(typeof(TRemoteService), null);
    }

    /// <summary>
    /// Remove a service from this <see cref="RemoteServiceCollection"/>.
    /// </summary> 
    /// <param name="key">A unique key to register the service.</param>
    public void Remove<TRemoteService>(string key)
    {
      Remove(typeof(TRemoteService), key);
    }

    /// <summary>
    /// Remove a service from this <see cref="RemoteServiceCollection"/>.
    /// </summary> 
    /// <param name="remoteServiceType">The type of remote service</param>
    [ContractAnnotation("remoteServiceType:null => halt")]
    public void Remove([NotNull] Type remoteServiceType)
    {
      Remove(remoteServiceType, null);
    }

    /// <summary>
    /// Remove a service from this <see cref="RemoteServiceCollection"/>.
    /// </summary> 
    /// <param name="remoteServiceType">The type of remote service</param>
    /// <param name="key">A unique key to register the service.</param>
    [ContractAnnotation("remoteServiceType:null => halt")]
    public void Remove([NotNull] Type remoteServiceType, string key)
    {
      Guard.ArgumentNotNull(remoteServiceType, nameof(remoteServiceType));

      RemoteServiceDependencyResolutionLocatorKey locatorKey = new RemoteServiceDependencyResolutionLocatorKey(remoteServiceType, key);

      lock(this.locator)
      {
        // bail out if there is no such instance
        object remoteServiceInstance = this.locator.Get(locatorKey, SearchMode.Local);
        if(remoteServiceInstance != null)
        {
          this.locator.Remove(locatorKey);

          // remove the remove service instance if it is not used with another key
          if(this.locator.All(kvp => !ReferenceEquals(kvp.Value, remoteServiceInstance)))
          {
            // A placeholder was never built, so it is not torn down and raises no Removed event;
            // it is only dropped from the container.
            bool isPlaceholder = remoteServiceInstance is DemandAddPlaceholder;
            if(!isPlaceholder)
            {
              this.builder.TearDown(this.locator, remoteServiceInstance);
            }

            // remove from Lifetimecontainer
            this.container.Remove(remoteServiceInstance);

            if(!isPlaceholder)
            {
              // remote remove event
              OnRemoved(remoteServiceInstance);
            }
          }
        }
      }
    }

    private void RegisterBuiltObject([NotNull] Type typeToBuild, Type typeToRegisterAs, string key, [NotNull] object item)
    {
      var typeToRegisterAsKey = new RemoteServiceDependencyResolutionLocatorKey(typeToRegisterAs, key);
      object find = this.locator.Get(typeToRegisterAsKey, SearchMode.Local);

      // If the key is free, or already holds this same instance, the item is registered; a
      // different instance under the key raises a duplicate error.
      if(find == null || find == item)
      {
        // Any entry stored under the build type and key by a plain DependencyResolutionLocatorKey
        // is dropped, so the item is reachable only through the remote key.
        this.locator.Remove(new DependencyResolutionLocatorKey(typeToBuild, key));

        // The Contains check keeps a second Add, and a second Added event, from happening when the
        // same item is already registered under this key.
        if(!this.locator.Contains(typeToRegisterAsKey, SearchMode.Local))
        {
          this.locator.Add(typeToRegisterAsKey, item);
          OnAdded(item);
        }
      }
      else if(find != item)
      {
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateService, typeToBuild.FullName));
      }
    }

    [CanBeNull]
    private object CheckForExistingObjectByAttributes([NotNull] Type realType, Type registerAs, string name)
    {
      object result = null;
      var attribs = realType.GetCustomAttributes(typeof(RemoteServiceAttribute), false) as RemoteServiceAttribute[];
      if(attribs != null && attribs.Length > 0)
      {
        foreach(RemoteServiceAttribute remoteServiceAttribute in attribs)
        {
          // The attribute that matches the requested type and name is skipped, since that is the
          // registration being built now and cannot count as an existing instance.
          if(registerAs.Equals(remoteServiceAttribute.RegisterAs) && remoteServiceAttribute.Name == name)
          {
            continue;
          }

          var alreadyBuiltItemKey = new RemoteServiceDependencyResolutionLocatorKey(remoteServiceAttribute.RegisterAs, remoteServiceAttribute.Name);
          if(this.locator.Contains(alreadyBuiltItemKey, SearchMode.Local))
          {
            result = locator.Get(alreadyBuiltItemKey);
            // A placeholder found under another attribute key is not a built instance, so the
            // search continues past it and the result is reset to null.
            if(!(result is DemandAddPlaceholder))
            {
              break;
            }

            result = null;
          }
        }

        // maybe older Service attribute
        if(result == null)
        {
          // The ServiceAttribute lookup runs only inside the RemoteServiceAttribute branch, so a
          // type that has no RemoteServiceAttribute is never matched through ServiceAttribute
          // either.
          var attribs2 = realType.GetCustomAttributes(typeof(ServiceAttribute), false) as ServiceAttribute[];
          if(attribs2 != null && attribs2.Length > 0)
          {
            foreach(ServiceAttribute service in attribs2)
            {
              // ServiceAttribute entries are looked up by a plain DependencyResolutionLocatorKey
              // with a null id, not by the remote key type used for the other registrations.
              var alreadyBuiltItemKey2 = new DependencyResolutionLocatorKey(service.RegisterAs, null);
              if(this.locator.Contains(alreadyBuiltItemKey2, SearchMode.Local))
              {
                result = locator.Get(alreadyBuiltItemKey2);
                if(!(result is DemandAddPlaceholder))
                {
                  break;
                }

                result = null;
              }
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Added is raised inside the locator lock, so handlers must not block on another thread that
    /// needs this collection.
    /// </summary>
    protected virtual void OnAdded([NotNull] object remoteService)
    {
      Tracer.Information(Namespace.TraceCategory, Resources.TraceRemoteServiceAdded, remoteService);
      Added?.Invoke(this, new DataEventArgs<object>(remoteService));
    }

    protected virtual void OnRemoved([NotNull] object remoteService)
    {
      Tracer.Information(Namespace.TraceCategory, Resources.TraceRemoteServiceRemoved, remoteService);
      Removed?.Invoke(this, new DataEventArgs<object>(remoteService));
    }

    #region Build logic
    public event EventHandler<DataEventArgs<object>> Added;
    public event EventHandler<DataEventArgs<object>> Removed;

    [NotNull]
    private object Build([NotNull] Type typeToBuild,
                         [NotNull] Type typeToRegisterAs,
                         string realKey,
                         [CanBeNull] string templateKey,
                         [CanBeNull] IDictionary<string, string> templateParameter,
                         [CanBeNull] object remoteServiceInstance)
    {
      // registerAs must be assignable from the build type; this is checked before the lock so a
      // bad pair fails without touching the locator.
      Guard.TypeIsAssignableFromType(typeToRegisterAs, typeToBuild, nameof(typeToBuild));

      lock(locator)
      {
        // A key, meaning a type plus a name, can be registered only once per collection; parents
        // are not checked, so a child may shadow a parent's service.
        if(locator.Contains(new RemoteServiceDependencyResolutionLocatorKey(typeToRegisterAs, realKey), SearchMode.Local))
        {
          Tracer.Error(Namespace.TraceCategory, Resources.DuplicateRemoteService, realKey, typeToRegisterAs.FullName);
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateRemoteService, realKey, typeToRegisterAs.FullName));
        }

        // check attribute if instance is not given
        if(remoteServiceInstance == null)
        {
          remoteServiceInstance = BuildFirstTimeItem(typeToBuild, typeToRegisterAs, realKey, templateKey, templateParameter, null);
        }
        else if(!container.Contains(remoteServiceInstance))
        {
          remoteServiceInstance = BuildFirstTimeItem(typeToBuild, typeToRegisterAs, realKey, templateKey, templateParameter, remoteServiceInstance);
        }
        else
        {
          BuildRepeatedItem(typeToRegisterAs, realKey, remoteServiceInstance);
        }

        return remoteServiceInstance;
      }
    }

    [NotNull]
    private object BuildFirstTimeItem(
      [NotNull] Type typeToBuild,
      Type typeToRegisterAs,
      string realKey,
      [CanBeNull] string templateKey,
      [CanBeNull] IDictionary<string, string> templateParameter,
      [CanBeNull] object item)
    {
      // The policies carry the template key and parameters to the build strategies, so the
      // endpoint can be chosen when the proxy is created.
      var newItemBuildDefaults = new PolicyList();
      newItemBuildDefaults.Set(new RemoteServicesPolicy());
      newItemBuildDefaults.Set(new TemplateParameterPolicy(templateKey, templateParameter));

      item = this.builder.BuildUp(locator,
                                       typeToBuild,
                                       realKey,
                                       item,
                                       newItemBuildDefaults);

      RegisterBuiltObject(typeToBuild, typeToRegisterAs, realKey, item);

      return item;
    }

    private void BuildRepeatedItem(Type typeToRegisterAs, string key, [NotNull] object item)
    {
      // Unlike RegisterBuiltObject, this adds with no duplicate check and no Added event, so
      // callers must make sure the key is free.
      locator.Add(new RemoteServiceDependencyResolutionLocatorKey(typeToRegisterAs, key), item);
    }
    #endregion Build logic

    #region Get of RemoteService for the by Type and key
    [CanBeNull]
    private object GetRemoteServiceUsingLocator(Type remoteServiceType, string key)
    {
      RemoteServiceDependencyResolutionLocatorKey dependencyResolutionLocatorKey =
        new RemoteServiceDependencyResolutionLocatorKey(remoteServiceType, key);

      object result;
      lock(this.locator)
      {
        result = this.locator.Get(dependencyResolutionLocatorKey, SearchMode.Local);

        // A DemandAddPlaceholder marks a service registered with AddOnDemand; the real instance is
        // created the first time it is asked for, here.
        var placeHolder = result as DemandAddPlaceholder;
        if(placeHolder != null)
        {
          // Removing the placeholder before building is required because Build throws on a
          // duplicate local key; while the placeholder is still registered, the build would always
          // fail.
          Remove(remoteServiceType, key);
          // Another key may already hold an instance built from the same type, found through its
          // RemoteService or Service attributes; that instance is shared instead of building a
          // second one.
          result = CheckForExistingObjectByAttributes(placeHolder.TypeToCreate, remoteServiceType, key);
          if(result == null)
          {
            try
            {
              result = Build(placeHolder.TypeToCreate, remoteServiceType, key, null, null, null);
            }
            catch(Exception)
            {
              // On a failed build the placeholder is put back into both the locator and the
              // lifetime container, so the on-demand registration survives and a later Get can try
              // again.
              this.locator.Add(dependencyResolutionLocatorKey, placeHolder);
              this.container.Add(placeHolder);
              throw;
            }
          }
          else
          {
            // A shared instance is only added under the extra key, with no build-up and no Added
            // event, because it was built and announced under its first key.
            BuildRepeatedItem(remoteServiceType, key, result);
          }
        }
      }

      return result;
    }

    [CanBeNull]
    private object GetRemoteServiceUsingTypeCatalog(Type remoteServiceType,
                                                    string key,
                                                    [CanBeNull] string templateKey,
                                                    [CanBeNull] IDictionary<string, string> templateParameter,
                                                    bool ensureExists)
    {
      object result = null;

      // get with recursion
      Type concreteType = this.TypeCatalog?.GetRegisteredType(RemoteServiceHelper.GetEndpointKeyForService(remoteServiceType, key));
      if(concreteType != null)
      {
        lock(this.locator)
        {
          // maybe in the meantime the service was created
          if(Contains(remoteServiceType, key))
          {
            result = Get(remoteServiceType, key, ensureExists);
          }
          else
          {
            // check existing service only in this workitem
            result = CheckForExistingObjectByAttributes(concreteType, remoteServiceType, key);

            // Build receives any existing instance found by attributes. When the container already
            // owns it, the instance is only registered under the new key and is not built again.
            result = Build(concreteType, remoteServiceType, key, templateKey, templateParameter, result);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// makes it possible to create a Proxy for a endpoint Via the service compositioning.
    /// You don't have to include the complete assembly.
    /// This method only works for interface types(client-side only)
    /// </summary>
    /// <param name="remoteServiceType"></param>
    /// <param name="realKey"></param>
    /// <param name="templateKey"></param>
    /// <param name="templateParameter"></param>
    /// <returns>null if not found</returns>
    [CanBeNull]
    private object BuildFromEndpoint([NotNull] Type remoteServiceType,
                                     string realKey,
                                     [CanBeNull] string templateKey,
                                     [CanBeNull] IDictionary<string, string> templateParameter)
    {
      object result = null;

      // Only interfaces can get a proxy generated from an endpoint; concrete types return null
      // here.
      if(remoteServiceType.IsInterface)
      {
        // mayve IProxyCreator is registered
        var proxyCreator = workItem?.ServicesOrFail.Get<IProxyCreatorService>(false);
        if(proxyCreator != null)
        {
          // is there an endpoint registered

          string endpointKey = RemoteServiceHelper.GetEndpointKeyForService(
            remoteServiceType,
            string.IsNullOrEmpty(templateKey) ? realKey : RemoteServiceHelper.GetTemplateKey(templateKey));

          if(proxyCreator.ExistEndpoint(endpointKey))
          {
            lock(this.locator)
            {
              // maybe in the meantime the service was created
              if(!this.locator.Contains(new RemoteServiceDependencyResolutionLocatorKey(remoteServiceType, realKey), SearchMode.Local))
              {
                result = Build(remoteServiceType,
                                    remoteServiceType,
                                    realKey,
                                    templateKey,
                                    templateParameter,
                                    null);
              }
              else
              {
                result = Get(remoteServiceType, realKey, templateKey, templateParameter);
              }
            }
          }
        }
      }

      return result;
    }
    #endregion Get of RemoteService for the by Type and key

    /// <summary>
    /// Adds a placeholder to create a service on demand
    /// </summary>
    /// <param name="type"></param>
    /// <param name="registerAs"></param>
    /// <param name="key"></param>
    private void AddPlaceholder(Type type, Type registerAs, string key)
    {
      lock(locator)
      {
        var dependencyResolutionKey = new RemoteServiceDependencyResolutionLocatorKey(registerAs, key);
        // The duplicate check is local only, the same as for built services.
        if(this.locator.Contains(dependencyResolutionKey, SearchMode.Local))
        {
          Tracer.Error(Namespace.TraceCategory, Resources.DuplicateRemoteService, key, type);
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateRemoteService, key, type));
        }
        DemandAddPlaceholder placeHolder = new DemandAddPlaceholder(type);
        locator.Add(dependencyResolutionKey, placeHolder);
        // The placeholder goes into the lifetime container so that Remove can take it out again
        // the same way it removes built instances.
        container.Add(placeHolder);
      }
    }

    /// <summary>
    /// This class just to provide an easy view of our Dictionary 
    /// in the VisualStudio debugger
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    private sealed class RemoteServiceCollection_DebuggerTypeProxy
    {
      private readonly RemoteServiceCollection rsc;

      public RemoteServiceCollection_DebuggerTypeProxy(RemoteServiceCollection rsc)
      {
        this.rsc = rsc;
      }

      [NotNull]
      public IList<KeyValuePairs> Entries
      {
        get
        {
          List<KeyValuePairs> result = new List<KeyValuePairs>();
          // This takes the same lock as the collection, so it only lists the local locator and not
          // the parents.
          lock(this.rsc.locator)
          {
            foreach(var pair in this.rsc.locator)
            {
              if(pair.Key is RemoteServiceDependencyResolutionLocatorKey key)
              {
                result.Add(
                        new KeyValuePairs(key,
                                                pair.Value));
              }
            }
          }

          return result;
        }
      }

      public WorkItem WorkItem
      {
        get
        {
          return this.rsc.workItem;
        }
      }

      [DebuggerDisplay("{Parent != null ? \"SearchMode = Up\" : null,nq}")]
      public RemoteServiceCollection Parent
      {
        get
        {
          return this.rsc.parent;
        }
      }
    
      [DebuggerDisplay("{Value}", Name = "{Id}")]
      [UsedImplicitly(ImplicitUseTargetFlags.Members)]
      internal sealed class KeyValuePairs
      {
        public object Type { get; }
        public object Value { get; }
        public object Id { get; }

        public KeyValuePairs([NotNull] RemoteServiceDependencyResolutionLocatorKey key, object value)
        {
          this.Id = key.ID;
          this.Value = value;
          this.Type = key.Type;
        }
      }
    }
  }
}
