using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Torderel.DataAdaption.Interop;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.DtConfigComponent
{
    /// <summary>
    /// Static-only helper; the private constructor prevents instances.
    /// </summary>
    class DbVersionAccessor
    {
        private DbVersionAccessor()
        {
            
        }
        
        /// <summary>
        /// Returns the VVPRO_Version value, "001" in place of "000", or null on no row or SQL
        /// error. Opens and closes the connection itself (of any ADO.NET provider), so it must arrive closed.
        /// </summary>
        public static string SelectVersion(DbConnection connection)
        {
            string dbVersion = null;
            
            connection.Open();

            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "select version from TORDEREL.u_dgp_verwaltung_komponente where name = 'VVPRO_Version'";
                    var reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        // With several matching rows the last one read wins.
                        while (reader.Read())
                        {
                            dbVersion = reader.GetString(0);
                        }
                        reader.Close();

                        if (dbVersion == "000")
                        {
                            // if no version found -> always return 001
                            dbVersion = "001";
                        }
                    }
                }
            }
            catch (DbException e)
            {
                // SQL errors are traced, not rethrown; the caller then sees null.
                EuvvExceptionHandler.TraceException(e, "Torderel.Ixrenex.VVpro.TraceCategory");
            }
            
            connection.Close();

            // clear all readonly connections immediately
            if (connection is SqlConnection sqlConnection)
            {
                SqlConnection.ClearPool(sqlConnection);
            }

            // ClearPool above drops pooled connections so the database file is released when this
            // returns.
            return dbVersion;
        }

    }
}
