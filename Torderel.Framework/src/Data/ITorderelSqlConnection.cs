using System;
using System.Data.SqlClient;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// A database connection managed by the <see cref="IConnectionManager"/>; disposing it
    /// releases the underlying connection.
    /// </summary>
    public interface ITorderelSqlConnection : IDisposable
    {
        SqlConnection Connection { get; }
    }
}
