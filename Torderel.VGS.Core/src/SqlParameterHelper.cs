namespace Torderel.VGS.Core
{
    using System.Data;
    using System.Data.SqlClient;

    public static class SqlParameterHelper
    {
        /// <summary>
        /// The value is typed as object so that DBNull.Value can be passed. No Size is set, so it
        /// is taken from the value.
        /// </summary>
        public static SqlParameter CreateNVarCharSqlParameter(string parameterName, object value)
        {
            return CreateParameter(parameterName, SqlDbType.NVarChar, value);
        }

        public static SqlParameter CreateIntegerSqlParameter(string parameterName, int value)
        {
            return CreateParameter(parameterName, SqlDbType.Int, value);
        }

        public static SqlParameter CreateBitSqlParameter(string parameterName, bool value)
        {
            return CreateParameter(parameterName, SqlDbType.Bit, value);
        }

        /// <summary>
        /// Receives a stored procedure's integer return code. The parameter name must be unique
        /// within the command.
        /// </summary>
        public static SqlParameter CreateReturnValueSqlParameter()
        {
            var parm = CreateParameter("RETURN_VALUE", SqlDbType.Int);
            // Direction must be ReturnValue, otherwise the return code is not written back after
            // execution.
            parm.Direction = ParameterDirection.ReturnValue;
            return parm;
        }

        private static SqlParameter CreateParameter(string parameterName, SqlDbType dbType, object value)
        {
            var result = CreateParameter(parameterName, dbType);
            // The value is assigned unchanged. A C# null is not converted to DBNull.
            result.Value = value;
            return result;
        }

        private static SqlParameter CreateParameter(string parameterName, SqlDbType dbType)
        {
            return new SqlParameter(parameterName, dbType);
        }
    }
}
