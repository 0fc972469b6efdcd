using System.ComponentModel;
using System.Security;
using Torderel.Database.PublicInterfaces.Common;
using Torderel.Database.PublicInterfaces.DataContracts;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
  /// <summary>
  /// IDatabase interface
  /// </summary>
  public interface IDatabase : INotifyPropertyChanged
  {
    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the SQL server.
    /// </summary>
    /// <value>The SQL server.</value>
    ISqlServer SqlServer { get; }

    /// <summary>
    /// Gets the version.
    /// </summary>
    /// <value>The version.</value>
    SqlServerVersion SqlServerVersion { get; }

    /// <summary>
    /// Gets the name of the data file.
    /// </summary>
    /// <value>The name of the data file.</value>
    string DataFile { get; }

    /// <summary>
    /// Gets the name of the log file.
    /// </summary>
    /// <value>The name of the log file.</value>
    string LogFile { get; }

    /// <summary>
    /// Gets the properties.
    /// </summary>
    /// <value>The properties.</value>
    IObjectDictionaryAccess<DatabaseProperty> Properties { get; }

    /// <summary>
    /// Gets the status.
    /// </summary>
    /// <value>The status.</value>
    DatabaseStatus Status { get; }

    /// <summary>
    /// Status of User in this context
    /// </summary>
    /// /// <value>The user access.</value>
    DatabaseAccess UserAccess { get; }

    /// <summary>
    /// Occurs when [status changed].
    /// </summary>
    event System.EventHandler<DatabaseStatusEventArgs> StatusChanged;

    /// <summary>
    /// Detaches manually database
    /// Note: In case of an Statistic-> Update statistic and full text index
    ///       sql statements are executed
    /// </summary>
    /// <param name="deleteConnection">Database is removed from filesystem</param>
    /// <param name="actualizeStatistics">Statistic of all tables are updated before detach</param>
    /// <param name="preserveFullText">Indicates whether full-text indexes are preserved from detach.</param>
    void Detach(bool deleteConnection, bool actualizeStatistics, bool preserveFullText);

    /// <summary>
    /// Invokes the attach actions.
    /// </summary>
    void InvokePostAttachActions();

    /// <summary>
    /// Tries the connect.
    /// </summary>
    /// <param name="userId">The user identifier.</param>
    /// <param name="password">The password.</param>
    /// <param name="solveProblems">if set to <c>true</c> [solve problems].</param>
    void TryConnect(string userId, SecureString password, bool solveProblems);

    /// <summary>
    /// Tries the connect To master
    /// </summary>
    /// <param name="userId">The user identifier.</param>
    /// <param name="password">The password.</param>
    /// <returns></returns>
    bool TryConnectToMaster(string userId, SecureString password);
  }
}
