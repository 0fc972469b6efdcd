using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.DtConfigComponent
{
  internal class DbVersionAccessor
  {
    private DbVersionAccessor()
    {
    }

    /// <summary>
    /// Opens the connection itself, so the caller must pass it closed (any ADO.NET provider's connection). Returns null when no row
    /// matches or a database error is traced.
    /// </summary>
    public static string SelectVersion(DbConnection connection)
    {
      string result = null;
      connection.Open();
      try
      {
        using (DbCommand sqlCommand = connection.CreateCommand())
        {
          sqlCommand.CommandText = "select version from TORDEREL.u_dgp_verwaltung_komponente where name = 'VVPRO_Version'";
          DbDataReader sqlDataReader = sqlCommand.ExecuteReader();
          if (sqlDataReader != null)
          {
            // If several rows match, the last one read wins.
            while (sqlDataReader.Read())
              result = sqlDataReader.GetString(0);
            sqlDataReader.Close();
            // A stored "000" is reported as "001".
            if (result == "000")
              result = "001";
          }
        }
      }
      catch (DbException ex)
      {
        EuvvExceptionHandler.TraceException((Exception) ex, "Torderel.Ixrenex.VVpro.TraceCategory");
      }
      connection.Close();
      // Closes the connection, then clears its pool so no pooled connection stays open.
      if (connection is SqlConnection sqlConnection)
        SqlConnection.ClearPool(sqlConnection);
      return result;
    }
  }
}
