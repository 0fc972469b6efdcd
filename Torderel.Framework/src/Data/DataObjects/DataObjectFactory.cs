namespace Torderel.Framework.Data.DataObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Creates a data object over a data row.
    /// </summary>
    public delegate T SingleCreator<out T>(DataRow dataContainer, string typeName, IDataObjectsContext context);

    /// <summary>
    /// Holds the creators of the data object types (registered by the generated
    /// <c>RegisterCreators</c> methods, under the interface and the class) and creates new
    /// objects in a context.
    /// </summary>
    public class DataObjectFactory
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<Type, SingleCreator<IDataObject>> creatorsByType = new Dictionary<Type, SingleCreator<IDataObject>>();
        private static readonly Dictionary<string, SingleCreator<IDataObject>> creatorsByAlias = new Dictionary<string, SingleCreator<IDataObject>>(StringComparer.OrdinalIgnoreCase);

        private readonly IDataObjectsContext context;

        public DataObjectFactory(IDataObjectsContext context)
        {
            this.context = context;
        }

        public IDataObjectsContext Context
        {
            get { return this.context; }
        }

        /// <summary>
        /// Registers the creator for the type T (a data object interface or class). The creator's
        /// declaring class is the implementation whose table the new rows get.
        /// </summary>
        public static void RegisterCreator<T>(SingleCreator<IDataObject> creator)
        {
            if (creator == null)
            {
                throw new ArgumentNullException("creator");
            }

            lock (sync)
            {
                creatorsByType[typeof(T)] = creator;
                Type implementation = GetImplementationType(creator);
                creatorsByType[implementation] = creator;
                creatorsByAlias[DataObjectSchema.GetAlias(implementation)] = creator;
            }
        }

        /// <summary>Returns the creator registered for the type, or throws.</summary>
        public static SingleCreator<IDataObject> GetCreator(Type type)
        {
            lock (sync)
            {
                SingleCreator<IDataObject> creator;
                if (creatorsByType.TryGetValue(type, out creator))
                {
                    return creator;
                }
            }

            throw new InvalidOperationException("No data object creator is registered for " + type.FullName + ".");
        }

        /// <summary>Returns the creator registered for the alias, or throws.</summary>
        public static SingleCreator<IDataObject> GetCreator(string typeName)
        {
            lock (sync)
            {
                SingleCreator<IDataObject> creator;
                if (typeName != null && creatorsByAlias.TryGetValue(typeName, out creator))
                {
                    return creator;
                }
            }

            throw new InvalidOperationException("No data object creator is registered for the type name " + typeName + ".");
        }

        /// <summary>The data object class that a creator builds.</summary>
        public static Type GetImplementationType(SingleCreator<IDataObject> creator)
        {
            return creator.Method.DeclaringType;
        }

        /// <summary>
        /// Creates a new object of T with an empty row of its table; the row is not yet added to
        /// the table.
        /// </summary>
        public T CreateInstance<T>()
        {
            SingleCreator<IDataObject> creator = GetCreator(typeof(T));
            Type implementation = GetImplementationType(creator);
            DataTable table = DataObjectSchema.CreateTable(implementation);
            DataRow row = table.NewRow();
            return (T)creator(row, DataObjectSchema.GetAlias(implementation), this.context);
        }
    }
}
