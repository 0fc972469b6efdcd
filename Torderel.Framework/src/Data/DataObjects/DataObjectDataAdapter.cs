/*
 * Turns stored procedure results into data objects and writes data objects back through insert,
 * update or delete procedures, on the connection registered under the context's connection key.
 * Every call opens its own connection through OpenConnection and closes it when it is done. The
 * procedure definition, looked up by SPId, decides the command text and parameters: values are
 * matched to parameters by position when reading and by column name when writing. Reads fill a
 * table built from the object type's schema, accept it so every row is Unchanged, and wrap each
 * row with the type's creator. Writes choose the procedure from the row's state and then settle
 * the row, so storing an unchanged object again executes nothing.
 */
namespace Torderel.Framework.Data.DataObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using Torderel.Framework.PlugInModel;

    /// <summary>
    /// Reads data objects through stored procedures and writes them back through the insert,
    /// update and delete procedures of their table, on the connection of its context.
    /// </summary>
    public interface IDataObjectDataAdapter
    {
        /// <summary>The context whose connection is used.</summary>
        IDataObjectsContext Context { get; set; }

        /// <summary>Runs the procedure with the values and returns the rows as data objects of the type name.</summary>
        IDataObjectList GetList(string typeName, SPId procedure, params object[] values);

        /// <summary>Runs the procedure with the values and returns the rows as data objects of T.</summary>
        IMappedDataObjectList<T> GetMappedList<T>(string typeName, SPId procedure, params object[] values);

        /// <summary>Runs the procedure with the values and returns the first row as T, or null.</summary>
        T GetMappedObject<T>(string typeName, SPId procedure, params object[] values);

        /// <summary>Runs the procedure with the values and returns its rows.</summary>
        DataSet GetDataSet(SPId procedure, params object[] values);

        /// <summary>
        /// Stores the object: a new object by the insert procedure, a changed one by the update
        /// procedure, one marked deleted by the delete procedure.
        /// </summary>
        void Update(IDataObject data, SPId insertProcedure, SPId updateProcedure, SPId deleteProcedure);

        /// <summary>Stores every object of the list, in one transaction.</summary>
        void Update(IDataObjectList data, SPId insertProcedure, SPId updateProcedure, SPId deleteProcedure);
    }

    /// <summary>
    /// The data adapter on ADO.NET's provider-neutral classes.
    /// </summary>
    [Service(typeof(IDataObjectDataAdapter))]
    public class DataObjectDataAdapter : IDataObjectDataAdapter
    {
        /// <summary>
        /// Must be set before any call; RequireContext throws InvalidOperationException otherwise.
        /// </summary>
        public IDataObjectsContext Context { get; set; }

        public IDataObjectList GetList(string typeName, SPId procedure, params object[] values)
        {
            // The creator is found by type name here but by T in the mapped methods; in both, the
            // type name is still passed to every created object and to the list.
            SingleCreator<IDataObject> creator = DataObjectFactory.GetCreator(typeName);
            IDataObjectsContext context = this.RequireContext();
            // Fill reads every row into memory and closes the connection before any object is
            // created.
            DataTable table = this.Fill(creator, procedure, values);
            // The list keeps the filled table, so all objects from one call share it.
            var list = new DataObjectList(typeName, table, context);
            foreach (DataRow row in table.Rows)
            {
                list.Add(creator(row, typeName, context));
            }

            return list;
        }

        public IMappedDataObjectList<T> GetMappedList<T>(string typeName, SPId procedure, params object[] values)
        {
            SingleCreator<IDataObject> creator = DataObjectFactory.GetCreator(typeof(T));
            IDataObjectsContext context = this.RequireContext();
            DataTable table = this.Fill(creator, procedure, values);
            var list = new MappedDataObjectList<T>(typeName, table, context);
            foreach (DataRow row in table.Rows)
            {
                list.Add((T)creator(row, typeName, context));
            }

            return list;
        }

        public T GetMappedObject<T>(string typeName, SPId procedure, params object[] values)
        {
            SingleCreator<IDataObject> creator = DataObjectFactory.GetCreator(typeof(T));
            IDataObjectsContext context = this.RequireContext();
            DataTable table = this.Fill(creator, procedure, values);
            // An empty result gives default(T), which is null for a class or interface T; rows
            // after the first are ignored.
            if (table.Rows.Count == 0)
            {
                return default(T);
            }

            return (T)creator(table.Rows[0], typeName, context);
        }

        public DataSet GetDataSet(SPId procedure, params object[] values)
        {
            var dataSet = new DataSet();
            using (var connection = this.OpenConnection())
            using (DbCommand command = this.CreateCommand(connection, procedure, values, null))
            using (DbDataReader reader = command.ExecuteReader())
            {
                // The index counts only result sets that have columns, so tables are named Table,
                // Table1, Table2 and so on; for example, results with 3, 0 and 2 columns become
                // Table and Table1.
                int index = 0;
                do
                {
                    var table = new DataTable(index == 0 ? "Table" : "Table" + index);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    }

                    while (reader.Read())
                    {
                        var itemArray = new object[reader.FieldCount];
                        reader.GetValues(itemArray);
                        table.Rows.Add(itemArray);
                    }

                    // A result with no columns adds no table and does not advance the index.
                    if (reader.FieldCount > 0)
                    {
                        dataSet.Tables.Add(table);
                        index++;
                    }
                }
                while (reader.NextResult());
            }

            // Leaves every row Unchanged, as the reads in Fill do.
            dataSet.AcceptChanges();
            return dataSet;
        }

        public void Update(IDataObject data, SPId insertProcedure, SPId updateProcedure, SPId deleteProcedure)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            using (var connection = this.OpenConnection())
            {
                // No transaction is used: the single procedure call is the whole write.
                this.UpdateObject(connection.Connection, null, data, insertProcedure, updateProcedure, deleteProcedure);
            }
        }

        public void Update(IDataObjectList data, SPId insertProcedure, SPId updateProcedure, SPId deleteProcedure)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            using (var connection = this.OpenConnection())
            using (DbTransaction transaction = connection.Connection.BeginTransaction())
            {
                // Items that are not IDataObject are skipped.
                foreach (object item in (IEnumerable)data)
                {
                    var dataObject = item as IDataObject;
                    if (dataObject != null)
                    {
                        this.UpdateObject(connection.Connection, transaction, dataObject, insertProcedure, updateProcedure, deleteProcedure);
                    }
                }

                transaction.Commit();
            }
        }

        private void UpdateObject(DbConnection connection, DbTransaction transaction, IDataObject data, SPId insertProcedure, SPId updateProcedure, SPId deleteProcedure)
        {
            DataRow row = data.DataContainer;
            // A detached row belongs to a new object that has never been stored.
            if (row.RowState == DataRowState.Detached)
            {
                if (data.IsDeleted)
                {
                    // Never stored, so there is nothing to remove.
                    return;
                }

                // Adding the row to its own table makes it Added, so the switch below runs the
                // insert.
                row.Table.Rows.Add(row);
            }

            // Unchanged rows match no case and execute nothing.
            switch (row.RowState)
            {
                case DataRowState.Added:
                    this.Execute(connection, transaction, insertProcedure, row, DataRowVersion.Current);
                    // Accepting after the procedure turns Added or Modified into Unchanged, so
                    // IsNew and HasChanges become false and the next Update does nothing; if the
                    // procedure throws, the row keeps its state.
                    row.AcceptChanges();
                    break;
                case DataRowState.Modified:
                    this.Execute(connection, transaction, updateProcedure, row, DataRowVersion.Current);
                    row.AcceptChanges();
                    break;
                case DataRowState.Deleted:
                    // A deleted row has no current values, so its original values fill the delete
                    // procedure's parameters.
                    this.Execute(connection, transaction, deleteProcedure, row, DataRowVersion.Original);
                    // The row keeps its last values, so the removed object can still be read; the
                    // object stays marked as deleted and is not written again.
                    row.RejectChanges();
                    break;
            }
        }

        /// <summary>
        /// Runs a write procedure with the row's values; the values of output parameters are
        /// written back into the row (e.g. the id the insert assigned).
        /// </summary>
        private void Execute(DbConnection connection, DbTransaction transaction, SPId procedure, DataRow row, DataRowVersion version)
        {
            SPInfo info = SPInfoProvider.Instance.GetSPInfo(procedure);
            using (DbCommand command = this.CreateCommand(connection, info, transaction))
            {
                // Parameters are matched to columns by name, and a parameter with no column gets
                // DBNull; index i means the same parameter in ParameterList and in
                // command.Parameters because CreateCommand adds them in that order.
                for (int i = 0; i < info.ParameterList.Count; i++)
                {
                    DataColumn column = DataObjectSchema.FindColumn(row.Table, info.ParameterList[i].Name);
                    object value = column == null ? DBNull.Value : row[column, version];
                    command.Parameters[i].Value = value ?? DBNull.Value;
                }

                command.ExecuteNonQuery();

                // After a delete, nothing is copied back, because reading or writing values of a
                // deleted row through the current version throws.
                if (version == DataRowVersion.Original)
                {
                    return;
                }

                for (int i = 0; i < info.ParameterList.Count; i++)
                {
                    SPParameterInfo parameter = info.ParameterList[i];
                    // Only Output, InputOutput and ReturnValue parameters are copied back;
                    // read-only columns and parameters with no matching column are skipped.
                    if (parameter.Direction == ParameterDirection.Input)
                    {
                        continue;
                    }

                    DataColumn column = DataObjectSchema.FindColumn(row.Table, parameter.Name);
                    if (column != null && !column.ReadOnly)
                    {
                        // Written before UpdateObject accepts the row, so a value such as an id
                        // returned by the insert becomes part of the accepted values.
                        row[column] = DataObjectSchema.ToColumnValue(column, command.Parameters[i].Value);
                    }
                }
            }
        }

        private DataTable Fill(SingleCreator<IDataObject> creator, SPId procedure, object[] values)
        {
            // The table's schema comes from the creator's implementation type, not from the result
            // set.
            DataTable table = DataObjectSchema.CreateTable(DataObjectFactory.GetImplementationType(creator));
            using (var connection = this.OpenConnection())
            using (DbCommand command = this.CreateCommand(connection, procedure, values, null))
            using (DbDataReader reader = command.ExecuteReader())
            {
                var columns = new DataColumn[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Result columns are matched to table columns once per reader: result columns
                    // with no match stay null and are skipped for every row, and table columns
                    // missing from the result keep their defaults.
                    columns[i] = DataObjectSchema.FindColumn(table, reader.GetName(i));
                }

                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (columns[i] != null)
                        {
                            row[columns[i]] = DataObjectSchema.ToColumnValue(columns[i], reader.GetValue(i));
                        }
                    }

                    table.Rows.Add(row);
                }
            }

            // Accepting makes every row Unchanged, so the objects built on them are neither new
            // nor changed.
            table.AcceptChanges();
            return table;
        }

        private DbCommand CreateCommand(OpenDbConnection connection, SPId procedure, object[] values, DbTransaction transaction)
        {
            SPInfo info = SPInfoProvider.Instance.GetSPInfo(procedure);
            values = values ?? new object[0];
            // Fewer values than parameters is allowed and the missing trailing ones are sent as
            // DBNull, so two values for a four-parameter procedure give DBNull to the last two;
            // more values than parameters throw.
            if (values.Length > info.ParameterList.Count)
            {
                throw new ArgumentException(string.Format("{0} takes {1} parameters, {2} values were given.", info.Name, info.ParameterList.Count, values.Length), "values");
            }

            DbCommand command = this.CreateCommand(connection.Connection, info, transaction);
            for (int i = 0; i < info.ParameterList.Count; i++)
            {
                object value = i < values.Length ? values[i] : null;
                command.Parameters[i].Value = value ?? DBNull.Value;
            }

            return command;
        }

        private DbCommand CreateCommand(DbConnection connection, SPInfo info, DbTransaction transaction)
        {
            // Parameters are added in ParameterList order with names prefixed by "@"; both callers
            // fill the values by that position.
            DbCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = ProcedureName(connection, info.Name);
            foreach (SPParameterInfo parameterInfo in info.ParameterList)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@" + parameterInfo.Name;
                parameter.DbType = parameterInfo.DbType;
                parameter.Direction = parameterInfo.Direction;
                // A size from the definition always wins; otherwise variable-length string output
                // parameters get 4000, since the provider needs a size to return a string value.
                if (parameterInfo.Size > 0)
                {
                    parameter.Size = parameterInfo.Size;
                }
                else if (parameterInfo.Direction != ParameterDirection.Input && (parameterInfo.DbType == DbType.String || parameterInfo.DbType == DbType.AnsiString))
                {
                    parameter.Size = 4000;
                }

                command.Parameters.Add(parameter);
            }

            return command;
        }

        /// <summary>
        /// SQL Server names procedures with their schema ("[TORDEREL].[p_x]"); other providers
        /// have the procedures in the connection's database, so only the last part is used there.
        /// </summary>
        private static string ProcedureName(DbConnection connection, string name)
        {
            // SqlConnection gets the registered name unchanged; for other providers " [a].[p_x] "
            // is split on dots and the last part is trimmed of blanks and brackets, giving "p_x".
            if (connection is System.Data.SqlClient.SqlConnection)
            {
                return name;
            }

            string[] parts = name.Split('.');
            return parts[parts.Length - 1].Trim().TrimStart('[').TrimEnd(']');
        }

        private IDataObjectsContext RequireContext()
        {
            if (this.Context == null)
            {
                throw new InvalidOperationException("The data adapter has no context.");
            }

            return this.Context;
        }

        private OpenDbConnection OpenConnection()
        {
            IDataObjectsContext context = this.RequireContext();
            // Each missing link between the context and a connection gets its own
            // InvalidOperationException: the WorkItem, the IConnectionManager service, or a
            // connection under the key.
            if (context.WorkItem == null)
            {
                throw new InvalidOperationException("The data objects context " + context.Key + " has no WorkItem.");
            }

            var connectionManager = context.WorkItem.Services.Get<IConnectionManager>();
            if (connectionManager == null)
            {
                throw new InvalidOperationException("No IConnectionManager service is available.");
            }

            if (!connectionManager.ContainsKey(context.ConnectionKey))
            {
                throw new InvalidOperationException("No database connection is registered under the key " + context.ConnectionKey + ".");
            }

            DbConnection connection;
            // The registered connection only supplies a new DbConnection or a connection string
            // and is disposed right away; the connection that is returned is a separate object,
            // owned by the OpenDbConnection wrapper.
            ITorderelSqlConnection torderelConnection = connectionManager.Get(context.ConnectionKey);
            var dbSource = torderelConnection as ITorderelDbConnection;
            if (dbSource != null)
            {
                connection = dbSource.CreateDbConnection();
                torderelConnection.Dispose();
            }
            else
            {
                // Without ITorderelDbConnection, a SqlConnection is built from the registered
                // connection's connection string, which is read before that connection is
                // disposed.
                connection = new System.Data.SqlClient.SqlConnection(torderelConnection.Connection.ConnectionString);
                torderelConnection.Dispose();
            }

            // Opened here, so every caller gets an open connection and closes it by disposing the
            // wrapper.
            connection.Open();
            return new OpenDbConnection(connection);
        }

        /// <summary>
        /// An opened connection that is closed when disposed.
        /// </summary>
        private sealed class OpenDbConnection : IDisposable
        {
            public OpenDbConnection(DbConnection connection)
            {
                this.Connection = connection;
            }

            public DbConnection Connection { get; private set; }

            public void Dispose()
            {
                // Disposing the DbConnection also closes it.
                this.Connection.Dispose();
            }
        }
    }
}
