/*
 * Keeps a data object's values in one DataRow and exposes them by column index or by name, working
 * out new, changed and deleted state from the row's RowState plus a separate deleted flag for rows
 * that never joined a table. The indexers write through to the row and raise PropertyChanged,
 * unless BeginInit has been called without EndInit. BeginEdit, EndEdit and CancelEdit pass on to
 * the row's own edit buffer, one edit at a time. Serialization writes the type name and one entry
 * per column, and the serialization constructor first builds a fresh detached row and then refills
 * it, so a deserialized object is always new. The row, the context and the extenders are not
 * serialized, and the type-descriptor members hand off to TypeDescriptor so that binding sees the
 * declared properties.
 */
namespace Torderel.Framework.Data.DataObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using System.Runtime.Serialization;
    using Torderel.Framework.Extenders;

    /// <summary>
    /// Base class of the generated data objects. The values live in a <see cref="DataRow"/> (the
    /// data container) whose columns are the properties marked with
    /// <see cref="CreateDataTableColumnAttribute"/>; the generated properties read and write them by
    /// index.
    /// </summary>
    [Serializable]
    public class DataObject : IDataObject, IExtendable, ITypedList, ICustomTypeDescriptor, ICloneable,
        IDataObjectTransactionTarget, ISerializable, IDisposable, INotifyPropertyChanged, IDataObjectEditableObject,
        ISupportInitialize, IValidateable
    {
        /// <summary>
        /// The row that holds every value: the default constructor gives a detached row, Attach
        /// replaces it once the adapter has stored or read the object, and Clone gives the copy a
        /// row of its own.
        /// </summary>
        [NonSerialized]
        private DataRow dataContainer;
        /// <summary>
        /// The alias from DataObjectSchema unless the creator passes a name; it is serialized,
        /// returned as the list name and used in error messages.
        /// </summary>
        private string typeName;
        [NonSerialized]
        private IDataObjectsContext context;
        [NonSerialized]
        private List<IExtender> extenders;
        /// <summary>
        /// Set by Delete and cleared only by RejectChanges; it is needed because a detached row
        /// cannot be deleted in a table and so has no Deleted state of its own.
        /// </summary>
        private bool deleted;
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit, so the row's edit is never begun twice
        /// and never ended when none is open.
        /// </summary>
        private bool editing;
        /// <summary>
        /// While true, OnPropertyChanged raises nothing, so values set between BeginInit and
        /// EndInit fire no events.
        /// </summary>
        private bool initializing;

        /// <summary>
        /// Creates a new object with an empty row of its own table; the row is not yet part of the
        /// table, so the object counts as new until it is stored.
        /// </summary>
        public DataObject()
        {
            // Each call builds a table for the runtime type, so a subclass gets its own columns;
            // NewRow leaves the row detached, which IsNew reads as new.
            DataTable table = DataObjectSchema.CreateTable(this.GetType());
            this.dataContainer = table.NewRow();
            this.typeName = DataObjectSchema.GetAlias(this.GetType());
        }

        /// <summary>
        /// Creates the object over an existing row.
        /// </summary>
        public DataObject(DataRow row, string typeName, IDataObjectsContext context)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }

            this.dataContainer = row;
            // A null type name falls back to the alias of the runtime type.
            this.typeName = typeName ?? DataObjectSchema.GetAlias(this.GetType());
            this.context = context;
        }

        protected DataObject(SerializationInfo info, StreamingContext streamingContext)
            : this()
        {
            // The chained default constructor has already made a detached row with the right
            // columns; the stored type name replaces the alias it set.
            this.typeName = info.GetString("TypeName");
            foreach (DataColumn column in this.dataContainer.Table.Columns)
            {
                object value = info.GetValue(column.ColumnName, typeof(object));
                // GetObjectData writes DBNull as null, so null is turned back into DBNull here.
                this.dataContainer[column] = value ?? DBNull.Value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public DataRow DataContainer
        {
            get { return this.dataContainer; }
        }

        public string TypeName
        {
            get { return this.typeName; }
        }

        public IDataObjectsContext Context
        {
            get { return this.context; }
            set { this.context = value; }
        }

        public bool IsNew
        {
            get
            {
                // Detached means the row was never added to a table; Added means it was added but
                // not yet accepted, which is the state UpdateObject sees between adding the row
                // and accepting it.
                return this.dataContainer.RowState == DataRowState.Detached || this.dataContainer.RowState == DataRowState.Added;
            }
        }

        public bool IsDeleted
        {
            // The flag covers detached rows, which DataRow.Delete cannot mark; RowState covers
            // rows deleted in their table.
            get { return this.deleted || this.dataContainer.RowState == DataRowState.Deleted; }
        }

        public bool HasChanges
        {
            get
            {
                // A detached row is not Unchanged, so a new object always reports changes.
                return this.dataContainer.RowState != DataRowState.Unchanged;
            }
        }

        public bool IsEditing
        {
            get { return this.editing; }
        }

        public object this[int index]
        {
            get
            {
                return this.dataContainer[index];
            }

            set
            {
                // A DataRow stores DBNull rather than null; the event carries the column name of
                // the index that was set.
                this.dataContainer[index] = value ?? DBNull.Value;
                this.OnPropertyChanged(this.dataContainer.Table.Columns[index].ColumnName);
            }
        }

        public object this[string columnName]
        {
            get
            {
                // GetColumn throws ArgumentException for an unknown name; both accessors then go
                // through the index path, so writes by name get the same null handling and event.
                return this[this.GetColumn(columnName).Ordinal];
            }

            set
            {
                this[this.GetColumn(columnName).Ordinal] = value;
            }
        }

        public void Delete()
        {
            // The flag is set first so a detached row still reads as deleted; a row that is
            // already deleted is not deleted again.
            this.deleted = true;
            if (this.dataContainer.RowState != DataRowState.Detached && this.dataContainer.RowState != DataRowState.Deleted)
            {
                this.dataContainer.Delete();
            }
        }

        public void AcceptChanges()
        {
            // Skipped for a detached row; for a row in a table, accepting makes the current values
            // the original ones and sets the state to Unchanged.
            if (this.dataContainer.RowState != DataRowState.Detached)
            {
                this.dataContainer.AcceptChanges();
            }
        }

        public void RejectChanges()
        {
            if (this.dataContainer.RowState != DataRowState.Detached)
            {
                this.dataContainer.RejectChanges();
            }

            // Cleared even for a detached row, so RejectChanges is the only way to undo Delete on
            // a new object.
            this.deleted = false;
        }

        /// <summary>
        /// Reflects over the public instance properties and checks only non-nullable value types:
        /// an int property over a DBNull column makes the result false, while string or int?
        /// properties are never checked. A property with no column of the same name is skipped, and
        /// a deleted object always passes.
        /// </summary>
        public bool Validate()
        {
            // Every column behind a property of a non-nullable value type must hold a value.
            foreach (PropertyInfo property in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.PropertyType.IsValueType || Nullable.GetUnderlyingType(property.PropertyType) != null)
                {
                    continue;
                }

                DataColumn column = this.dataContainer.Table.Columns[property.Name];
                if (column != null && !this.IsDeleted && this.dataContainer.IsNull(column))
                {
                    return false;
                }
            }

            return true;
        }

        public object Clone()
        {
            // MemberwiseClone shares the row, the extender list and the event subscribers, so each
            // is replaced or cleared below; the copy keeps the type name and the context.
            var copy = (DataObject)this.MemberwiseClone();
            // The new row is detached in the same table, so the copy counts as new and is
            // inserted, not updated, when it is stored.
            DataRow row = this.dataContainer.Table.NewRow();
            if (!this.IsDeleted)
            {
                // The values of a deleted object are not copied, so the copy's row keeps its
                // column defaults.
                row.ItemArray = this.dataContainer.ItemArray;
            }

            copy.dataContainer = row;
            copy.deleted = false;
            // With null, the Extenders getter makes a fresh list on first use, so the copy shares
            // no extenders; clearing the event keeps the original's subscribers from hearing about
            // changes to the copy.
            copy.extenders = null;
            copy.PropertyChanged = null;
            return copy;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed path does any work, and it only clears the extender list; the row and
        /// the context are not touched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.RemoveAllExtenders();
            }
        }

        public void BeginEdit()
        {
            // A deleted row is not put into edit mode, and a second BeginEdit while editing is
            // ignored rather than nested.
            if (!this.editing && this.dataContainer.RowState != DataRowState.Deleted)
            {
                this.dataContainer.BeginEdit();
                this.editing = true;
            }
        }

        public void EndEdit()
        {
            if (this.editing)
            {
                this.dataContainer.EndEdit();
                this.editing = false;
            }
        }

        public void CancelEdit()
        {
            if (this.editing)
            {
                this.dataContainer.CancelEdit();
                this.editing = false;
            }
        }

        public void BeginInit()
        {
            this.initializing = true;
        }

        public void EndInit()
        {
            this.initializing = false;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext streamingContext)
        {
            info.AddValue("TypeName", this.typeName);
            foreach (DataColumn column in this.dataContainer.Table.Columns)
            {
                // A deleted object writes null for every column, and DBNull is also written as
                // null; the serialization constructor turns null back into DBNull.
                object value = this.IsDeleted ? null : this.dataContainer[column];
                info.AddValue(column.ColumnName, value == DBNull.Value ? null : value);
            }
        }

        #region IExtendable

        public ICollection<IExtender> Extenders
        {
            // Created on first use, including after Clone or deserialization has left the field
            // null.
            get { return this.extenders ?? (this.extenders = new List<IExtender>()); }
        }

        public void AddExtender(IExtender extender)
        {
            if (extender == null)
            {
                throw new ArgumentNullException("extender");
            }

            // An extender is added at most once; List.Contains compares with Equals.
            if (!this.Extenders.Contains(extender))
            {
                this.Extenders.Add(extender);
            }
        }

        public void RemoveExtender(IExtender extender)
        {
            this.Extenders.Remove(extender);
        }

        public void RemoveAllExtenders()
        {
            if (this.extenders != null)
            {
                this.extenders.Clear();
            }
        }

        /// <summary>
        /// Runs lazily, so the filter on type and IsActive is applied as the caller iterates;
        /// changing the extender list during iteration makes the List enumerator throw.
        /// </summary>
        public IEnumerable<TExtender> GetActiveExtenders<TExtender>() where TExtender : class, IExtender
        {
            foreach (IExtender extender in this.Extenders)
            {
                var typed = extender as TExtender;
                if (typed != null && typed.IsActive)
                {
                    yield return typed;
                }
            }
        }

        #endregion

        #region ITypedList / ICustomTypeDescriptor

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // Describes the properties of the runtime type and ignores the list accessors, so a
            // list of these objects binds to the same properties as a single object.
            return TypeDescriptor.GetProperties(this.GetType());
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return this.typeName;
        }

        public AttributeCollection GetAttributes()
        {
            // Passing true skips this custom descriptor, so TypeDescriptor does not call back into
            // these same methods.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(this, attributes, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>Called by the data adapter once the object is stored or read.</summary>
        internal void Attach(DataRow row, IDataObjectsContext ownerContext)
        {
            // Replaces the row; a null context keeps the current one.
            this.dataContainer = row;
            if (ownerContext != null)
            {
                this.context = ownerContext;
            }
        }

        /// <summary>
        /// Only the flag set by Delete, without the row's Deleted state.
        /// </summary>
        internal bool IsDeletedFlag
        {
            get { return this.deleted; }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised during initialization; the handler is copied to a local first so
            // that a subscriber removed between the check and the call cannot lead to a call on
            // null.
            if (this.initializing)
            {
                return;
            }

            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private DataColumn GetColumn(string columnName)
        {
            // A null result from FindColumn becomes an ArgumentException that names the type and
            // the column.
            DataColumn column = DataObjectSchema.FindColumn(this.dataContainer.Table, columnName);
            if (column == null)
            {
                throw new ArgumentException("The data object " + this.typeName + " has no column " + columnName + ".", "columnName");
            }

            return column;
        }
    }
}
