/*
 * Two list types that carry, along with their items, the type name, the table the rows came from
 * and the context they were read under; the adapter fills them with one object per row.
 * DataObjectList is untyped over ArrayList, while MappedDataObjectList<T> is a Collection<T> that
 * can also wrap an existing list.
 */
namespace Torderel.Framework.Data.DataObjects
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;

    /// <summary>
    /// A list of data objects read from one table.
    /// </summary>
    public class DataObjectList : ArrayList, IDataObjectList
    {
        /// <summary>
        /// The three properties are set only here and are read-only afterwards.
        /// </summary>
        public DataObjectList(string typeName, DataTable table, IDataObjectsContext context)
        {
            this.TypeName = typeName;
            this.Table = table;
            this.Context = context;
        }

        public string TypeName { get; private set; }

        public DataTable Table { get; private set; }

        public IDataObjectsContext Context { get; private set; }
    }

    /// <summary>
    /// A list of data objects seen through their interface type.
    /// </summary>
    public class MappedDataObjectList<T> : Collection<T>, IMappedDataObjectList<T>
    {
        public MappedDataObjectList(string typeName, DataTable table, IDataObjectsContext context)
        {
            this.TypeName = typeName;
            this.Table = table;
            this.Context = context;
        }

        /// <summary>
        /// Collection&lt;T&gt; wraps the given list rather than copying it, so later changes to
        /// that list show through this one.
        /// </summary>
        public MappedDataObjectList(string typeName, DataTable table, IDataObjectsContext context, IList<T> items)
            : base(items)
        {
            this.TypeName = typeName;
            this.Table = table;
            this.Context = context;
        }

        public string TypeName { get; private set; }

        public DataTable Table { get; private set; }

        public IDataObjectsContext Context { get; private set; }
    }
}
