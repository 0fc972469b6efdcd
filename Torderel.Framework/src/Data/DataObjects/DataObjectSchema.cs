namespace Torderel.Framework.Data.DataObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Builds the data table of a data object type from its properties marked with
    /// <see cref="CreateDataTableColumnAttribute"/>, in declaration order, and matches database
    /// field names to those columns.
    /// </summary>
    public static class DataObjectSchema
    {
        private static readonly Dictionary<Type, DataTable> templates = new Dictionary<Type, DataTable>();

        /// <summary>Creates an empty table with the columns of the data object type.</summary>
        public static DataTable CreateTable(Type dataObjectType)
        {
            if (dataObjectType == null)
            {
                throw new ArgumentNullException("dataObjectType");
            }

            DataTable template;
            lock (templates)
            {
                if (!templates.TryGetValue(dataObjectType, out template))
                {
                    template = BuildTable(dataObjectType);
                    templates.Add(dataObjectType, template);
                }

                return template.Clone();
            }
        }

        /// <summary>The alias of the data object type from its <see cref="DbInfoAttribute"/>, else its name.</summary>
        public static string GetAlias(Type dataObjectType)
        {
            var info = (DbInfoAttribute)Attribute.GetCustomAttribute(dataObjectType, typeof(DbInfoAttribute), false);
            return info != null && !string.IsNullOrEmpty(info.Alias) ? info.Alias : dataObjectType.Name;
        }

        /// <summary>The table name of the data object type from its <see cref="DbInfoAttribute"/>.</summary>
        public static string GetTableName(Type dataObjectType)
        {
            var info = (DbInfoAttribute)Attribute.GetCustomAttribute(dataObjectType, typeof(DbInfoAttribute), false);
            return info != null ? info.TableName : null;
        }

        /// <summary>
        /// Normalizes a column or parameter name for matching: case and underscores do not count,
        /// so "Gueltig_ab" matches the column "GueltigAB".
        /// </summary>
        public static string NormalizeName(string name)
        {
            return name == null ? string.Empty : name.Trim().TrimStart('@').Replace("_", string.Empty).ToUpperInvariant();
        }

        /// <summary>Finds the column matching a field or parameter name, or null.</summary>
        public static DataColumn FindColumn(DataTable table, string name)
        {
            DataColumn column = table.Columns[name];
            if (column != null)
            {
                return column;
            }

            string normalized = NormalizeName(name);
            foreach (DataColumn candidate in table.Columns)
            {
                if (NormalizeName(candidate.ColumnName) == normalized)
                {
                    return candidate;
                }
            }

            return null;
        }

        /// <summary>Converts a database value to the column's type.</summary>
        public static object ToColumnValue(DataColumn column, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }

            Type target = column.DataType;
            if (target == typeof(object) || target.IsInstanceOfType(value))
            {
                return value;
            }

            if (target == typeof(Guid))
            {
                var bytes = value as byte[];
                return bytes != null && bytes.Length == 16 ? new Guid(bytes) : new Guid(Convert.ToString(value));
            }

            if (target == typeof(bool) && value is string)
            {
                string text = (string)value;
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }

            if (target == typeof(string) && value is Guid)
            {
                return value.ToString();
            }

            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static DataTable BuildTable(Type dataObjectType)
        {
            var table = new DataTable(GetAlias(dataObjectType));
            IEnumerable<PropertyInfo> properties = dataObjectType
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.GetIndexParameters().Length == 0)
                .Where(p =>
                {
                    var attribute = (CreateDataTableColumnAttribute)Attribute.GetCustomAttribute(p, typeof(CreateDataTableColumnAttribute), true);
                    return attribute != null && attribute.Create;
                })
                .OrderBy(p => p.MetadataToken);

            foreach (PropertyInfo property in properties)
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var column = new DataColumn(property.Name, type);
                column.AllowDBNull = true;
                if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                {
                    // A new object starts with the type's default (0, false, DateTime.MinValue) in
                    // the columns of non-nullable properties, so that their getters can be read.
                    column.DefaultValue = Activator.CreateInstance(type);
                }
                table.Columns.Add(column);
            }

            return table;
        }
    }
}
