/*
 * Resolves implementations of data storage interfaces and lets injected definition sets override
 * three built-in ones that are created lazily on demand. One process-wide catalog holds a stack of
 * injected sets and a dictionary of built-ins. The static initializers replace that instance under
 * a lock, while Instance creates a built-in-only catalog when none exists. GetDefinition asks the
 * injected sets newest first and falls back to the built-ins.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using Torderel.ConfigDB.DataStorage.Seams;
using Torderel.ConfigDB.DataStorage.Seams.Interfaces;

namespace Torderel.ConfigDB.DataStorage {
  internal sealed class DataStorageTypeCatalog {
    private static volatile DataStorageTypeCatalog instance;

    private Stack<IInjectedDefinitions> _injectedDefinitions;
    private Dictionary<Type, object> _buildInDefitions;

    private static object syncRoot = new Object();

    public static DataStorageTypeCatalog Instance {
      get {
        if (instance == null) {
          // A first read without prior initialization yields a catalog with built-ins only and an
          // empty injection stack.
          return instance = new DataStorageTypeCatalog();
        }
        return instance;
      }
    }

    /// <summary>
    /// Clean initialization of instance
    /// </summary>
    /// <param name="injectedDefinitions">Injected definitions from oin build status file catalogue</param>
    public static void InitializeInstance(IInjectedDefinitions injectedDefinitions) {
      lock (syncRoot) {
        // Discards any earlier catalog, including all injected sets pushed before.
        instance = new DataStorageTypeCatalog(injectedDefinitions);
      }
    }
    /// <summary>
    /// AddOrInitializes the catalog.
    /// </summary>
    /// <param name="injectedDefinitions">The injected definitions.</param>

    public static void AddOrInitializeCatalog(IInjectedDefinitions injectedDefinitions) {
      lock (syncRoot) {
        if (instance == null) {
          instance = new DataStorageTypeCatalog(injectedDefinitions);
        } else {
          // The new catalog takes over the previous catalog's stack object and pushes onto it, so
          // earlier sets remain but the newest is consulted first. Built-ins are created afresh,
          // so their lazy values are rebuilt.
          instance = new DataStorageTypeCatalog(instance, injectedDefinitions);
        }
      }
    }

    /// <summary>
    /// Provides clean reinitialization with build-in definitions (for test reasons)
    /// </summary>
    public static void InitializeInstance() {
      lock (syncRoot) {
        instance = new DataStorageTypeCatalog();
      }
    }

    /// <summary>
    /// Prevents a default instance of the <see cref="DataStorageTypeCatalog"/> class from being created.
    /// </summary>
    private DataStorageTypeCatalog() {
      _buildInDefitions = new Dictionary<Type, object>();
      _injectedDefinitions = new Stack<IInjectedDefinitions>();

      FillBuildInDefinitions();
    }

    private DataStorageTypeCatalog(IInjectedDefinitions injectedDefinitions): this() {
      _injectedDefinitions.Push(injectedDefinitions);
    }

    private DataStorageTypeCatalog(DataStorageTypeCatalog dataStorageTypeCatalog, IInjectedDefinitions injectedDefinitions) : this() {
      // Replaces the empty stack made by this() with the one from the old catalog.
      _injectedDefinitions = dataStorageTypeCatalog._injectedDefinitions;
      _injectedDefinitions.Push(injectedDefinitions);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private void FillBuildInDefinitions() {
      // Each built-in is a Lazy<T>, so its implementation is constructed only on the first request
      // for that interface and then reused by this catalog instance.
      _buildInDefitions.Add(typeof(IDataStorageFileIO), new Lazy<IDataStorageFileIO>(() => { return new DataStorageFileIO(); }));
      _buildInDefitions.Add(typeof(IDataStorageNetworkInformationNetwork), new Lazy<IDataStorageNetworkInformationNetwork>(() => { return new DataStorageNetInfoByNetwork(); }));
      _buildInDefitions.Add(typeof(IDataStorageNetworkInformationWMI), new Lazy<IDataStorageNetworkInformationWMI>(() => { return new DataStorageNetInfoByWMI(); }));
    }

    /// <summary>
    /// Instantiates definition
    /// </summary>
    public T GetDefinition<T>() {
      T result = default(T);
      if (_injectedDefinitions != null) {
        // Stack enumeration runs from the last pushed set to the first: with set A added and then
        // B, B is asked first and A only if B returns null.
        foreach (var injectedDefinition in _injectedDefinitions) {
          result = injectedDefinition.GetDefinition<T>();
          if (result != null) {
            break;
          }
        }
      }

      if (result == null) {
        // Fallback when no injected set supplies T. A type outside the three built-ins throws
        // KeyNotFoundException here, and the cast requires the stored object to be exactly
        // Lazy<T>.
        var dictionaryEntry = _buildInDefitions[typeof(T)];
        Lazy<T> lazyEntry = (Lazy<T>)dictionaryEntry;
        result = lazyEntry.Value;
      }

      return result;
    }

  }


}
