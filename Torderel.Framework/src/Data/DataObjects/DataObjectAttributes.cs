namespace Torderel.Framework.Data.DataObjects
{
    using System;

    /// <summary>
    /// Marks a data access class and names the table (or view) it reads and writes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class DataAccessClassAttribute : Attribute
    {
        public DataAccessClassAttribute(string tableName)
        {
            this.TableName = tableName;
        }

        public string TableName { get; private set; }

        public string DisplayName { get; set; }
    }

    /// <summary>
    /// Marks a method of a data access class as a data access method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class DataAccessMethodAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property of a data object as a column of its data table. The columns are created in
    /// the order the properties are declared, so the property's position is its column index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class CreateDataTableColumnAttribute : Attribute
    {
        public CreateDataTableColumnAttribute()
            : this(true)
        {
        }

        public CreateDataTableColumnAttribute(bool create)
        {
            this.Create = create;
        }

        public bool Create { get; private set; }
    }

    /// <summary>
    /// Names the database table of a data object type and the alias (type name) it is known by.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class DbInfoAttribute : Attribute
    {
        public DbInfoAttribute()
        {
        }

        public DbInfoAttribute(string tableName, string alias)
        {
            this.TableName = tableName;
            this.Alias = alias;
        }

        public string TableName { get; set; }

        public string Alias { get; set; }
    }

    /// <summary>
    /// Names the data object interface a class implements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class IDataObjectImplementationAttribute : Attribute
    {
        public IDataObjectImplementationAttribute(Type implementedInterface)
        {
            this.ImplementedInterface = implementedInterface;
        }

        public Type ImplementedInterface { get; private set; }
    }

    /// <summary>
    /// Marks the static method that creates a data object from its data row.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class DataObjectCreatorAttribute : Attribute
    {
    }
}
