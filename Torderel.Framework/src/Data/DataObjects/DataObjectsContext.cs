namespace Torderel.Framework.Data.DataObjects
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// Where the type information of a context comes from.
    /// </summary>
    public enum CreatorTypeInfoProviderType
    {
        /// <summary>From the database schema (table and column names).</summary>
        Schema,

        /// <summary>From the generated data object classes.</summary>
        CodeGenerationTypeInfoProvider
    }

    /// <summary>
    /// Describes a data objects context: its name, the key of its database connection, the
    /// inventory key of the project, and the table prefixes it maps.
    /// </summary>
    public class ContextCreator
    {
        public ContextCreator(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            this.Name = name;
            this.Prefixes = new Collection<string>();
            this.TypeInfoProviderType = CreatorTypeInfoProviderType.CodeGenerationTypeInfoProvider;
        }

        public string Name { get; private set; }

        public string ConnectionKey { get; set; }

        public string InventoryKey { get; set; }

        public CreatorTypeInfoProviderType TypeInfoProviderType { get; set; }

        public Collection<string> Prefixes { get; set; }

        /// <summary>The key of the context: its name and its connection key.</summary>
        public string Key
        {
            get { return this.Name + "@" + this.ConnectionKey; }
        }
    }

    /// <summary>
    /// The context data objects are read and written in: it names the database connection and the
    /// WorkItem whose services (connection manager, data adapter) do the work.
    /// </summary>
    public interface IDataObjectsContext
    {
        string Key { get; }

        string Name { get; }

        string ConnectionKey { get; }

        string InventoryKey { get; }

        CreatorTypeInfoProviderType TypeInfoProviderType { get; }

        IList<string> Prefixes { get; }

        WorkItem WorkItem { get; }
    }

    /// <summary>
    /// Creates and keeps the data objects contexts of a WorkItem.
    /// </summary>
    public interface IDataObjectsContextManager
    {
        /// <summary>Returns the context of the creator's key, creating it on first call.</summary>
        IDataObjectsContext GetContext(ContextCreator creator);

        /// <summary>Returns a context created before, by its key or its name; null if there is none.</summary>
        IDataObjectsContext GetContext(string key);

        /// <summary>Forgets a context.</summary>
        void RemoveContext(string key);
    }

    /// <summary>
    /// The data objects context.
    /// </summary>
    public class DataObjectsContext : IDataObjectsContext
    {
        private readonly List<string> prefixes;

        public DataObjectsContext(ContextCreator creator, WorkItem workItem)
        {
            if (creator == null)
            {
                throw new ArgumentNullException("creator");
            }

            this.Key = creator.Key;
            this.Name = creator.Name;
            this.ConnectionKey = creator.ConnectionKey;
            this.InventoryKey = creator.InventoryKey;
            this.TypeInfoProviderType = creator.TypeInfoProviderType;
            this.prefixes = new List<string>(creator.Prefixes ?? new Collection<string>());
            this.WorkItem = workItem;
        }

        public string Key { get; private set; }

        public string Name { get; private set; }

        public string ConnectionKey { get; private set; }

        public string InventoryKey { get; private set; }

        public CreatorTypeInfoProviderType TypeInfoProviderType { get; private set; }

        public IList<string> Prefixes
        {
            get { return this.prefixes.AsReadOnly(); }
        }

        public WorkItem WorkItem { get; private set; }
    }

    /// <summary>
    /// Keeps the contexts of its WorkItem by key.
    /// </summary>
    [Service(typeof(IDataObjectsContextManager))]
    public class DataObjectsContextManager : IDataObjectsContextManager
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<string, IDataObjectsContext> contexts = new Dictionary<string, IDataObjectsContext>(StringComparer.OrdinalIgnoreCase);

        [InjectionConstructor]
        public DataObjectsContextManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public IDataObjectsContext GetContext(ContextCreator creator)
        {
            if (creator == null)
            {
                throw new ArgumentNullException("creator");
            }

            lock (this.contexts)
            {
                IDataObjectsContext context;
                if (!this.contexts.TryGetValue(creator.Key, out context))
                {
                    context = new DataObjectsContext(creator, this.workItem);
                    this.contexts.Add(creator.Key, context);
                }

                return context;
            }
        }

        public IDataObjectsContext GetContext(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            lock (this.contexts)
            {
                IDataObjectsContext context;
                if (this.contexts.TryGetValue(key, out context))
                {
                    return context;
                }

                foreach (IDataObjectsContext candidate in this.contexts.Values)
                {
                    if (string.Equals(candidate.Name, key, StringComparison.OrdinalIgnoreCase))
                    {
                        return candidate;
                    }
                }
            }

            return null;
        }

        public void RemoveContext(string key)
        {
            lock (this.contexts)
            {
                this.contexts.Remove(key);
            }
        }
    }
}
