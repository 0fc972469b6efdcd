namespace Torderel.VGS.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Reflection;

    using Torderel.VGS.Core;

    /// <summary>
    /// Runs the stored procedures of the VGS database (TORDEREL.p_p_chl_*) on any ADO.NET provider.
    /// The procedure and its parameters come from the Read/WriteProcedureName and
    /// Read/WriteProcedureParameter attributes of a data interface, the values from a parameter
    /// key map. The procedures hand their data back as XML text in the first column of the first
    /// row.
    /// </summary>
    public class ProcedureExecuter
    {
        private readonly Func<DbConnection> connectionFactory;

        /// <param name="connectionFactory">Creates a new, not yet opened connection for each call.</param>
        public ProcedureExecuter(Func<DbConnection> connectionFactory)
        {
            this.connectionFactory = connectionFactory ?? throw new ArgumentNullException(nameof(connectionFactory));
        }

        /// <summary>
        /// Runs the read procedure of the data interface T.
        /// </summary>
        public string Read<T>(IDictionary<VGSParameterKeys, string> values)
        {
            return Run<ReadProcedureNameAttribute, ReadProcedureParameterAttribute>(typeof(T), values, false);
        }

        /// <summary>
        /// Runs the write procedure (or, with alternate, the alternate one) of the data interface T.
        /// </summary>
        public string Write<T>(IDictionary<VGSParameterKeys, string> values, bool alternate = false)
        {
            return Run<WriteProcedureNameAttribute, WriteProcedureParameterAttribute>(typeof(T), values, alternate);
        }

        /// <summary>
        /// Runs a procedure with the given parameters (name, type, value; a null value is sent as
        /// DBNull) and returns the first column of the first row as text, or null without a row.
        /// </summary>
        public string Execute(string procedureName, params Tuple<string, SqlDbType, object>[] parameters)
        {
            using (var connection = this.connectionFactory())
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = procedureName;
                    foreach (var parameter in parameters)
                    {
                        var dbParameter = command.CreateParameter();
                        dbParameter.ParameterName = parameter.Item1;
                        dbParameter.DbType = ToDbType(parameter.Item2);
                        dbParameter.Value = parameter.Item3 ?? DBNull.Value;
                        command.Parameters.Add(dbParameter);
                    }

                    using (var reader = command.ExecuteReader())
                    {
                        string result = null;
                        if (reader.FieldCount > 0 && reader.Read() && !reader.IsDBNull(0))
                        {
                            result = Convert.ToString(reader.GetValue(0), System.Globalization.CultureInfo.InvariantCulture);
                        }

                        // Reads the remaining results so that the procedure runs to its end.
                        while (reader.NextResult())
                        {
                        }

                        return result;
                    }
                }
            }
        }

        private string Run<TName, TParameter>(Type dataInterface, IDictionary<VGSParameterKeys, string> values, bool alternate)
            where TName : ProcedureNameAttribute
            where TParameter : ProcedureParameterAttribute
        {
            var name = dataInterface.GetCustomAttribute<TName>();
            var procedureName = alternate ? name?.AlternateProcedureName : name?.ProcedureName;
            if (string.IsNullOrEmpty(procedureName))
            {
                throw new InvalidOperationException($"{dataInterface.Name} has no {(alternate ? "alternate " : string.Empty)}procedure for this operation.");
            }

            var parameters = dataInterface.GetCustomAttributes<TParameter>()
                .Where(p => p.Alternate == alternate)
                .Select(p => Tuple.Create(p.Name, p.SqlDbType, ValueOf(p, values)))
                .ToArray();
            return Execute(procedureName, parameters);
        }

        private static object ValueOf(ProcedureParameterAttribute parameter, IDictionary<VGSParameterKeys, string> values)
        {
            if (values == null || !values.TryGetValue(parameter.VgsParameterKey, out var text) || text == null)
            {
                return null;
            }

            switch (parameter.SqlDbType)
            {
                case SqlDbType.Int:
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt:
                    return string.IsNullOrEmpty(text) ? null : (object)int.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
                case SqlDbType.Bit:
                    return string.IsNullOrEmpty(text) ? null : (object)(text == "1" || bool.TryParse(text, out var flag) && flag);
                default:
                    return text;
            }
        }

        private static DbType ToDbType(SqlDbType sqlDbType)
        {
            switch (sqlDbType)
            {
                case SqlDbType.Int:
                    return DbType.Int32;
                case SqlDbType.SmallInt:
                    return DbType.Int16;
                case SqlDbType.TinyInt:
                    return DbType.Byte;
                case SqlDbType.BigInt:
                    return DbType.Int64;
                case SqlDbType.Bit:
                    return DbType.Boolean;
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.Date:
                    return DbType.DateTime;
                case SqlDbType.UniqueIdentifier:
                    return DbType.Guid;
                default:
                    return DbType.String;
            }
        }
    }
}
