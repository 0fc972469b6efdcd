using System.Linq;
using System.Security.Principal;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroKernel;
using System.Security;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Conserve connection service
    /// </summary>
    [ServiceRegistration]
    public interface IConserveManager
    {
        /// <summary>
        /// Establishes the connection via ConServe if certain implementation is avialable.
        /// </summary>
        /// <param name="willUseConserve">true if ConserverAPI (Dimitra or TFS) should be used.</param>
        /// <param name="dataPath">The path of the database.</param>
        /// <returns>Usability of established connection.</returns>
        bool UseConserve(bool willUseConserve, string dataPath);

        /// <summary>
        /// Gets the connection information from Conserve as ADO.NET connection string, also is used for test purposes.
        /// </summary>
        /// <param name="connectionConfiguration">The connection configuration.</param>
        /// <param name="getItFast">Indicates whether connecting should be fast (shorter timeouts)</param>
        /// <returns>Connection string.</returns>
        string GetAdoDotNetConnectionStringByConserve(ConnectionConfiguration connectionConfiguration, bool getItFast);

        /// <summary>
        /// Gets the connection information from Conserve as ADO.NET connection string.
        /// </summary>
        /// <param name="connectionConfiguration">The connection configuration.</param>
        /// <param name="connectionStringType">The type of the connection.</param>
        /// <param name="getItFast">The parameter indicating the timeouts.</param>
        SecureString GetConnectionString(ConnectionConfiguration connectionConfiguration, ConnectionStringType connectionStringType, bool getItFast);

        /// <summary>
        /// Gets the connection information from Conserve as ADO.NET connection string.
        /// </summary>
        /// <param name="connectionStringType">the type of the connection.</param>
        /// <param name="connectionConfiguration">The connection configuration.</param>
        /// <param name="getItFast">The parameter indicating the timeouts.</param>
        ConnectionInfo GetConnectionInfo(ConnectionStringType connectionStringType, ConnectionConfiguration connectionConfiguration, bool getItFast);
    }
}
