namespace Torderel.Framework.Data.DataObjects
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// A typed view on one data row: the row (its data container), the type name (alias) and the
    /// context the object was read in.
    /// </summary>
    public interface IDataObject
    {
        /// <summary>The row holding the object's values.</summary>
        DataRow DataContainer { get; }

        /// <summary>The alias of the object's type, e.g. "Country".</summary>
        string TypeName { get; }

        IDataObjectsContext Context { get; }

        /// <summary>The value of the column at the index.</summary>
        object this[int index] { get; set; }

        /// <summary>The value of the column of that name.</summary>
        object this[string columnName] { get; set; }

        /// <summary>True when the object is not stored yet.</summary>
        bool IsNew { get; }

        /// <summary>True when the object is marked for deletion.</summary>
        bool IsDeleted { get; }

        /// <summary>
        /// Marks the object for deletion; the next update of the object removes it from the
        /// database. An object that was never stored is just dropped.
        /// </summary>
        void Delete();
    }

    /// <summary>
    /// A list of data objects of one type.
    /// </summary>
    public interface IDataObjectList : IList
    {
        /// <summary>The alias of the objects' type.</summary>
        string TypeName { get; }

        /// <summary>The table that holds the rows of the objects.</summary>
        DataTable Table { get; }

        IDataObjectsContext Context { get; }
    }

    /// <summary>
    /// A list of data objects seen through their interface type.
    /// </summary>
    public interface IMappedDataObjectList<T> : IList<T>, IDataObjectList
    {
        new int Count { get; }

        new T this[int index] { get; set; }
    }

    /// <summary>
    /// An object that takes part in the updates of a data object transaction.
    /// </summary>
    public interface IDataObjectTransactionTarget
    {
        /// <summary>Takes over the current values as stored.</summary>
        void AcceptChanges();

        /// <summary>Returns to the values last stored.</summary>
        void RejectChanges();

        /// <summary>True when the object has changes not yet stored.</summary>
        bool HasChanges { get; }
    }

    /// <summary>
    /// Edit transactions on a data object.
    /// </summary>
    public interface IDataObjectEditableObject : IEditableObject
    {
        bool IsEditing { get; }
    }

    /// <summary>
    /// An object that can check its own values.
    /// </summary>
    public interface IValidateable
    {
        /// <summary>True when the object's values are valid.</summary>
        bool Validate();
    }
}
