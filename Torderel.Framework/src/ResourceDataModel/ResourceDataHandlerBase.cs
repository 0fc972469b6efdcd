using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.WorkItemModel.Services;

namespace Torderel.Framework.ResourceDataModel
{
   /// <summary>
    /// Base class for all data handlers of the resource data managers which are able to cache resource data.
    /// If caching is not wanted sub-handlers should implement <see cref="System.IDisposable">IDisposable</see> themselves.
    /// </summary>
    public abstract class ResourceDataHandlerBase : IResourceDataHandler, IKeyedObject, IDisposable
    {
        /// <summary>
        /// Contains the base supported types (only add <see cref="System.Drawing.Image"/>, <see cref="System.Drawing.Icon"/> and <see cref="System.Drawing.Bitmap"/> if it's really used by the <see cref="Torderel.Framework.ResourceDataModel.ResourceDataHandlerBase">ResourceDataHandler</see>)
        /// </summary>
        private static readonly ReadOnlyCollection<Type> BaseTypes = new ReadOnlyCollection<Type>
        (
            new[]
            {
                typeof(string),
                typeof(Image),
                typeof(Icon),
                typeof(Bitmap),
                typeof(object)
            }
        );

        #region Private members
        // --------------
        // Private stuff
        // --------------
        private readonly string traceCategory;
        /// <summary>
        /// Get, ClearCache and UpdateCache take this lock. Monitor locks are re-entrant, so
        /// ReadResource may call UpdateCache while Get holds the lock.
        /// </summary>
        readonly object lockCache = new object();
        /// <summary>
        /// Keyed by id only, not by TType. Asking for a cached id with a different TType returns
        /// the stored object, and the cast in Get may then throw InvalidCastException.
        /// </summary>
        readonly Dictionary<string, object> cache = new Dictionary<string, object>();
        private readonly string key;
        private readonly bool supportsCaching;
        private readonly IResourceDataManager resourceDataManager;
        private bool isDisposed;
        #endregion

        /// <summary>
        /// Creates a ResourceDataHandler
        /// </summary>
        /// <param name="resourceDataManager">The ResourceDataManager this handler should be added to</param>
        /// <param name="key">Key of this handler</param>
        protected ResourceDataHandlerBase([NotNull] IResourceDataManager resourceDataManager, [NotNull] string key)
        {
			Guard.ArgumentNotNull(resourceDataManager, "resourceDataManager");
			Guard.ArgumentNotNullOrEmptyString(key, "key");
            
            this.resourceDataManager = resourceDataManager;
            this.key = key;
            this.supportsCaching = true;
            // This is the namespace of the base class, so every derived handler traces under the
            // same category.
            this.traceCategory = typeof(ResourceDataHandlerBase).Namespace;
            // An empty reference means there is no fallback. GetUsingFallback checks for null or
            // empty.
            this.FallbackResourceDataHandlerRef = String.Empty;
        }

        /// <summary>
        /// Constructor is used by extensions to self-register to the resource data management blade service.
        /// </summary>
        /// <param name="container">WorkItem where self-registration should take place</param>
        /// <param name="key">key is the 'path' or 'id' to the resource data, e.g. "Cmg/Forms/MyForm.xml"</param>
        protected ResourceDataHandlerBase([NotNull] WorkItem container, [NotNull] string key)
        {
			Guard.ArgumentNotNullOrEmptyString(key, "key");
			Guard.ArgumentNotNull(container, "container");

            resourceDataManager = container.Services.Get<IResourceDataManager>(true);
            this.key = key;
            supportsCaching = true;
            traceCategory = typeof(ResourceDataHandlerBase).Namespace;
            this.FallbackResourceDataHandlerRef = String.Empty;
        }

		/// <summary>
		/// Constructor for use cases, when an explicit dependence to IResourceDataManager is already known
		/// </summary>
		/// <param name="resourceDataManager">The resource data manager</param>
		/// <param name="key">Unique Key</param>
		/// <param name="supportsCaching">Has the Cache</param>
		protected ResourceDataHandlerBase(IResourceDataManager resourceDataManager, [NotNull] string key, bool supportsCaching)
		{
			// Only key is checked here. A null manager is stored as given.
			Guard.ArgumentNotNullOrEmptyString(key, "key");

			this.resourceDataManager = resourceDataManager;
			this.key = key;
			this.supportsCaching = supportsCaching;
			traceCategory = typeof(ResourceDataHandlerBase).Namespace;
			this.FallbackResourceDataHandlerRef = String.Empty;
		}

		/// <summary>
        /// Indicates if this ResourceDataHandler has knowledge of all resource id's available
        /// </summary>
        protected bool HasKnownResourceIds
        {
            // When true, the cache keys are the complete set of ids. A null value marks a known id
            // that is not loaded yet, and an absent key marks an id that does not exist.
            // ReadResource may switch this on during a read.
            get;
            set;
        }

        /// <summary>
        /// Return a value that specifies the data type of the fallback resource data handler
        /// </summary>
        public string FallbackResourceDataHandlerRef
        {
            get;
            set;
        }

        /// <summary>
        /// Gives derived handlers access to the cache of resource data.
        /// </summary>
        protected Dictionary<string, object> Cache
        {
            // This is the live dictionary, not a copy. Access through it does not take lockCache.
            get
            {
                return cache;
            }
        }

		#region IResourceDataHandler Members
		/// <summary>
		/// Returns the supported types of this ResourceDataHandler. The ResourceDataManager queries SupportedTypes to invoke the
		/// right ResourceDataHandler they can be abled to provide the requested Resource Data type.
		/// </summary>
		public virtual ReadOnlyCollection<Type> SupportedTypes
		{
			get
			{
				// This is one shared static read-only list. Override the property to report a
				// different set.
				return BaseTypes;
			}
		}

       
        /// <summary>
        /// Reference to the ResourceDataManager this ResourceDataHandler is registered with.
        /// </summary>
        public IResourceDataManager ResourceDataManager
        {
            get
            {
                return resourceDataManager;
            }
        }
		#endregion

		#region IResourceDataHandler methods
		/// <summary>
        /// Provide a resource as a special object depending on the type of the resource.
        /// </summary>
        /// <typeparam name="TType">Type of the  the resource data requested</typeparam>
        /// <param name="id">The id (key) of the resource data</param>
        /// <returns>The requested data</returns>
        public TType Get<TType>(string id)
        {
            // A null id skips the disposal check and the cache, and returns null. For a value-type
            // TType, unboxing null throws NullReferenceException.
            Object result = null;

            if (id != null)
            {
                // This check is made outside the lock.
                if (isDisposed)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                lock (this.lockCache)
                {
                    if (!this.cache.TryGetValue(id, out result))
                    {
                        // If the ids are known and this id is absent, the id does not exist, so
                        // null is returned without reading.
                        if (this.HasKnownResourceIds == false)
                        {
                            // lazy read from resource store
                            result = this.ReadResource<TType>(id);

                            // store result in cache if wanted
                            if (this.HasKnownResourceIds)
                            {
                                // if the handler knows the ids, don't add the result but refresh
                                // the cache entry if it exists
                                if (cache.ContainsKey(id))
                                {
                                    // A known id is refreshed only if ReadResource itself put it
                                    // into the cache. Unknown ids stay out.
                                    this.HandleCacheEntryForKnownIds(id, result);
                                }
                            }
                            else if (this.supportsCaching)
                            {
                                // result of read is stored again (even null)
                                // so future gets might be answered locally.
                                if (this.cache.ContainsKey(id))
                                {
                                    // ReadResource may already have added the id through
                                    // UpdateCache. Add alone would then throw ArgumentException
                                    // for the duplicate key.
                                    this.cache[id] = result;
                                }
                                else
                                {
                                    // A null result is cached as well, so a missing resource is
                                    // not read again until the cache is cleared.
                                    this.cache.Add(id, result);
                                }
                            }
                        }
                    }
                    else if (this.HasKnownResourceIds && result == null)
                    {
                        // if the result was null and we know the ids, we have to retrieve the resourceValue
                        // of the id because it's a null reference we couldn't have decided if the id already exists or not
                        result = this.ReadResource<TType>(id);
                        // A null read removes the id, so later calls treat it as nonexistent
                        // without reading.
                        this.HandleCacheEntryForKnownIds(id, result);
                    }
                }
            }

            return (TType)result;
        }

        /// <summary>
        /// Cache entry should be updated, if the resource handler has knowledge of all resource ids.
        /// </summary>
        /// <param name="id">The resource id</param>
        /// <param name="result">The resource value which should be placed in the cache</param>
        protected void HandleCacheEntryForKnownIds(string id, object result)
        {
            // This method does not take lockCache. Get calls it while holding the lock.
            if (result != null)
            {
                this.cache[id] = result;
            }
            else
            {
                this.cache.Remove(id);
            }
        }

        /// <summary>
        /// Provide a resource as a special object depending on the type of the resource using the fallback mechanism.
        /// </summary>
        /// <typeparam name="TType">Type of the requested resource</typeparam>
        /// <param name="id">The id (key) of the resource data</param>
        /// <returns>The requested data</returns>
        public TType GetUsingFallback<TType>(string id)
        {
            // This throws ObjectDisposedException after disposal, unless id is null.
            Object result = this.Get<TType>(id);

            // The fallback is asked only when this handler returns null and a reference is set.
            // The manager resolves the reference.
            if (result == null && !String.IsNullOrEmpty(this.FallbackResourceDataHandlerRef))
            {
                result = this.resourceDataManager.GetUsingFallback<TType>(id, this.FallbackResourceDataHandlerRef);
            }
            else
            {
                Tracer.Verbose(this.traceCategory, "Resource '{0}' drawn from handler '{1}'", id, this.key);
            }
            return (TType)result;
        }

        /// <summary>
        /// Sub-handlers may use this method to clean up their caches in their own <see cref="System.IDisposable.Dispose()">Dispose()</see> method.
        /// Actually sub-handlers are not required to use caching to satisfy a resource data manager's needs. If they do however it would be good design
        /// to clear their cache in their Dispose method.
        /// </summary>
        public void ClearCache()
        {
            lock (this.lockCache)
            {
                if (this.HasKnownResourceIds)
                {
                    // explicitely filling all values in the cache with nulls -->
                    // because the handler has knowledge of all the resourceIds, we save memory
                    // by not clearing the cache, so that subsequent gets don't have to reinsert the id's again
                    List<string> keys = new List<string>(this.cache.Keys);
                    // The keys are copied first because, on .NET Framework, assigning through the
                    // indexer while enumerating Keys throws InvalidOperationException.
                    foreach (string cacheKey in keys)
                    {
                        // Keeping the keys preserves the known-id set. After this, Get reloads
                        // each id on demand.
                        this.cache[cacheKey] = null;
                    }
                }
                else
                {
                    // Without known ids, dropping every entry also forgets cached null results, so
                    // those ids are read again.
                    this.cache.Clear();
                }

                Tracer.Verbose(this.traceCategory, "ResourceDataHandler '{0}' cache cleared", this.key);
            }
        }

        /// <summary>
        /// Updates a cache entry if it exists or creates a new cache entry if it doesn't exist.
        /// </summary>
        /// <param name="id">The id of the resource data</param>
        /// <param name="resourceValue">resource value which should be added to the chache</param>
        protected void UpdateCache(string id, object resourceValue)
        {
            lock (this.lockCache)
            {
                if (this.cache.ContainsKey(id))
                {
                    this.cache[id] = resourceValue;
                }
                else
                {
                    this.cache.Add(id, resourceValue);
                }
            }
        }

        /// <summary>
        /// Sub-handlers must derive the protected <see cref="ReadResource{TType}"/> method to implement their data reading
        /// facilities.
        /// </summary>
        /// <typeparam name="TType">Type of the requested resource</typeparam>
        /// <param name="id">The id (key) of the resource data</param>
        /// <returns>The requested data</returns>
        protected abstract object ReadResource<TType>(string id);
		#endregion
      
        #region IKeyedObject Members
        /// <summary>
        /// Returns the key of the resource data handler
        /// </summary>
        public string Key
        {
            get
            {
                return this.key;
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// This implementation invokes the <see cref="Dispose(bool)"/> method of the class and the base class.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(false) does nothing, so there is no work left for a finalizer.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If a class derives directly or indirectly from <see cref="ResourceDataHandlerBase"/> and it is of type <see cref="IDisposable"/>
        /// it must implement a <see cref="Dispose(bool)"/> method which is called after cleaning up resources within this class.
        /// This method should be used for cleaning up the cache.
        /// </summary>
        /// <param name="disposing">Indicates if the handler is disposed by user or by the GC.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The cache holds only managed objects, so nothing is released when called from a
            // finalizer.
            if (!disposing)
            {
                return;
            }

            // The cache is cleared before the flag is set. With known ids, the keys survive with
            // null values.
            this.ClearCache();
            this.isDisposed = true;
        }
        #endregion // IDisposable Members

        #region Object Members
        /// <summary>
        /// Overriden toString method of the base class.
        /// </summary>
        /// <returns>String representation (of the instance)</returns>
        public override string ToString()
        {
            // Get uses this string as the object name in ObjectDisposedException.
            return base.ToString() + ", " + key;
        }
        #endregion // Object Members

    } // end ResourceDataHandlerBase
}
