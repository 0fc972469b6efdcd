/*
 * Keeps resource data handlers in a key-to-handler dictionary and answers typed resource lookups
 * by asking them in turn. Handlers arrive either ready-made through AddResourceDataHandler or
 * built by the AddNewResourceDataHandler overloads. All of those overloads funnel into the one
 * taking a Type, and the ones given a type key first resolve it through ResolveType. Adding and
 * removing a handler raise the published events with its key. Get without a key walks every
 * handler whose supported types relate to the requested type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ResourceDataModel
{
    /// <summary>
    /// The resource data manager: keeps the resource data handlers by key and asks them for
    /// resources (images, icons, texts) by id. A handler is asked for a type it supports; a
    /// resource no handler has is <see langword="default"/>.
    /// </summary>
    [Service(typeof(IResourceDataManager))]
    public class ResourceDataManager : IResourceDataManager
    {
        /// <summary>
        /// Keys are compared ordinally, so keys that differ only in case name different handlers.
        /// </summary>
        private readonly Dictionary<string, IResourceDataHandler> handlers = new Dictionary<string, IResourceDataHandler>(StringComparer.Ordinal);
        /// <summary>
        /// May be null. ResolveType then relies on Type.GetType alone.
        /// </summary>
        private readonly WorkItem workItem;

        public ResourceDataManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        [EventPublication(ResourceDataEventTopics.ResourceHandlerAdded)]
        public event EventHandler<DataEventArgs<string>> ResourceHandlerAdded;

        [EventPublication(ResourceDataEventTopics.ResourceHandlerRemoved)]
        public event EventHandler<DataEventArgs<string>> ResourceHandlerRemoved;

        /// <summary>
        /// Returns a snapshot copy, so later additions or removals do not change a collection
        /// already handed out. No particular order is promised.
        /// </summary>
        public ReadOnlyCollection<IResourceDataHandler> ResourceDataHandlers => this.handlers.Values.ToList().AsReadOnly();

        public void AddResourceDataHandler(string key, IResourceDataHandler handler)
        {
            Guard.ArgumentNotNull(handler, nameof(handler));
            // The key is chosen in this order: the argument, then the handler's own Key, then a
            // fresh GUID string. An existing entry under that key is replaced, and
            // ResourceHandlerAdded still fires.
            key = key ?? handler.Key ?? Guid.NewGuid().ToString();
            this.handlers[key] = handler;
            this.ResourceHandlerAdded?.Invoke(this, new DataEventArgs<string>(key));
        }

        public IResourceDataHandler AddNewResourceDataHandler(string key, Type handlerType, string fallbackResourceDataHandlerKey, IDictionary<string, object> parameters, IConfigurationContext configurationContext)
        {
            Guard.ArgumentNotNull(handlerType, nameof(handlerType));
            // Without a key, the type's full name is used. Two unnamed handlers of the same type
            // therefore replace each other.
            key = key ?? handlerType.FullName;
            // The handler type needs a public constructor that accepts this manager and the key
            // string; otherwise Activator throws.
            var handler = (IResourceDataHandler)Activator.CreateInstance(handlerType, this, key);
            // The fallback key is set only when one is given, so otherwise the handler keeps
            // whatever its constructor chose.
            if (fallbackResourceDataHandlerKey != null)
            {
                handler.FallbackResourceDataHandlerRef = fallbackResourceDataHandlerKey;
            }

            this.AddResourceDataHandler(key, handler);
            return handler;
        }

        public IResourceDataHandler AddNewResourceDataHandler(string key, Type handlerType, IDictionary<string, object> parameters, IConfigurationContext configurationContext) => this.AddNewResourceDataHandler(key, handlerType, null, parameters, configurationContext);

        public IResourceDataHandler AddNewResourceDataHandler(string key, Type handlerType, IDictionary<string, object> parameters) => this.AddNewResourceDataHandler(key, handlerType, null, parameters, null);

        public IResourceDataHandler AddNewResourceDataHandler(Type handlerType, IDictionary<string, object> parameters) => this.AddNewResourceDataHandler(null, handlerType, null, parameters, null);

        public IResourceDataHandler AddNewResourceDataHandler(string key, string typeKeyRef, IDictionary<string, object> parameters, IConfigurationContext configurationContext) => this.AddNewResourceDataHandler(key, this.ResolveType(typeKeyRef), null, parameters, configurationContext);

        public IResourceDataHandler AddNewResourceDataHandler(string key, string typeKeyRef, string fallbackResourceDataHandlerKey, IDictionary<string, object> parameters, IConfigurationContext configurationContext) => this.AddNewResourceDataHandler(key, this.ResolveType(typeKeyRef), fallbackResourceDataHandlerKey, parameters, configurationContext);

        public IResourceDataHandler AddNewResourceDataHandler(string key, string typeKeyRef, IDictionary<string, object> parameters) => this.AddNewResourceDataHandler(key, this.ResolveType(typeKeyRef), null, parameters, null);

        public IResourceDataHandler AddNewResourceDataHandler(string typeKeyRef, IDictionary<string, object> parameters) => this.AddNewResourceDataHandler(null, this.ResolveType(typeKeyRef), null, parameters, null);

        public IResourceDataHandler GetResourceDataHandler(string key)
        {
            // A null key throws through the guard. An unknown key returns null instead of
            // throwing.
            Guard.ArgumentNotNull(key, nameof(key));
            IResourceDataHandler handler;
            return this.handlers.TryGetValue(key, out handler) ? handler : null;
        }

        public ReadOnlyCollection<IResourceDataHandler> GetResourceDataHandlersFromType(Type supportedType)
        {
            // A handler matches when any of its supported types is assignable in either direction.
            // For example, a handler declaring Image matches requests for both object and Bitmap.
            return this.handlers.Values.Where(h => h.SupportedTypes.Any(t => supportedType.IsAssignableFrom(t) || t.IsAssignableFrom(supportedType))).ToList().AsReadOnly();
        }

        public void RemoveResourceDataHandler(string key)
        {
            // Null or unknown keys are ignored, and the event fires only when an entry was
            // actually removed.
            if (key != null && this.handlers.Remove(key))
            {
                this.ResourceHandlerRemoved?.Invoke(this, new DataEventArgs<string>(key));
            }
        }

        /// <summary>
        /// Matching handlers are tried in dictionary order, and the first non-null result wins. For
        /// a value type TType the result is never null, so the first matching handler's answer,
        /// even 0, is returned.
        /// </summary>
        public TType Get<TType>(string id)
        {
            foreach (var handler in this.GetResourceDataHandlersFromType(typeof(TType)))
            {
                var value = handler.Get<TType>(id);
                if (value != null)
                {
                    return value;
                }
            }

            return default(TType);
        }

        /// <summary>
        /// An unknown key yields default(TType) rather than an exception, but a null key throws
        /// from GetResourceDataHandler.
        /// </summary>
        public TType Get<TType>(string id, string resourceDataHandlerKey)
        {
            var handler = this.GetResourceDataHandler(resourceDataHandlerKey);
            return handler == null ? default(TType) : handler.Get<TType>(id);
        }

        /// <summary>
        /// Like the keyed Get, except the lookup goes through the handler's GetUsingFallback.
        /// </summary>
        public TType GetUsingFallback<TType>(string id, string resourceDataHandlerKey)
        {
            var handler = this.GetResourceDataHandler(resourceDataHandlerKey);
            return handler == null ? default(TType) : handler.GetUsingFallback<TType>(id);
        }

        /// <summary>
        /// Forwards the call to every registered handler; the manager keeps no cache of its own.
        /// </summary>
        public void ClearCache()
        {
            foreach (var handler in this.handlers.Values)
            {
                handler.ClearCache();
            }
        }

        private Type ResolveType(string typeKeyRef)
        {
            // The work item's type catalog is asked first, and a missing work item, service or
            // registration falls through to Type.GetType. Without an assembly-qualified name,
            // Type.GetType only finds types in the calling assembly and the core library.
            var type = this.workItem?.Services.Get<ITypeCatalog>()?.GetRegisteredType(typeKeyRef) ?? Type.GetType(typeKeyRef, false);
            if (type == null)
            {
                // An unresolvable key ends here with an ArgumentException, before any handler is
                // created or registered.
                throw new ArgumentException("Unknown resource data handler type: " + typeKeyRef, nameof(typeKeyRef));
            }

            return type;
        }
    }
}
