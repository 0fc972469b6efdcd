using System;
using System.Collections.Generic;
using System.Data;
using Torderel.Database.PublicInterfaces.ServiceContracts;

namespace Torderel.Database.PublicInterfaces.SqlServer
{
  /// <summary>
  /// IDataAccess interface
  /// </summary>
  public interface IDataAccess
  {
    /// <summary>
    /// Gets the connection string.
    /// </summary>
    /// <value>The connection string.</value>
    string ConnectionString { get; }

    /// <summary>
    /// Gets or sets the connection. If connection is opened then data access uses the stored instance.
    /// </summary>
    /// <value>The connection.</value>
    IDbConnection Connection { get; set; }

    /// <summary>
    /// Executes the statement.
    /// </summary>
    /// <param name="statement">The statement.</param>
    /// <returns>Number of affected rows</returns>
    int ExecuteStatement(string statement);

    /// <summary>
    /// Executes the non query.
    /// </summary>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="statement">The statement.</param>
    /// <returns>Number of affected rows</returns>
    int ExecuteStatement(CommandType commandType, string statement);

    /// <summary>
    /// Executes the statement.
    /// </summary>
    /// <param name="statement">The statement.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Number of affected rows</returns>
    int ExecuteStatement(string statement, params object[] parameters);

    /// <summary>
    /// Executes the non query.
    /// </summary>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="statement">The statement.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Number of affected rows</returns>
    int ExecuteStatement(CommandType commandType, string statement, params object[] parameters);

    /// <summary>
    /// Executes the statement.
    /// </summary>
    /// <param name="statement">The statement.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Number of affected records</returns>
    int ExecuteStatement(string statement, params NamedParameter[] parameters);

    /// <summary>
    /// Executes the non query.
    /// </summary>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="statement">The statement.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Number of affected rows</returns>
    int ExecuteStatement(CommandType commandType, string statement, params NamedParameter[] parameters);

    /// <summary>
    /// Executes the statement.
    /// </summary>
    /// <param name="action">The action.</param>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="statement">The statement.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Number of affected records</returns>
    int ExecuteStatement(Action<IDbConnection> action, CommandType commandType, string statement, params object[] parameters);

    /// <summary>
    /// Executes the statement.
    /// </summary>
    /// <param name="action">The action.</param>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="statement">The statement.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Number of affected records</returns>
    int ExecuteStatement(Action<IDbConnection> action, CommandType commandType, string statement, params NamedParameter[] parameters);

    /// <summary>
    /// returns the last identity value
    /// </summary>
    /// <param name="connection"></param>
    /// <returns></returns>
    long GetIdentity(IDbConnection connection);

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="query">The database query</param>
    T GetValue<T>(string query);

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <typeparam name="T">Result value type</typeparam>
    /// <param name="commandType">Can be C.CommandType.TableDirect, C.CommandType.StoredProcedure or C.CommandType.Text.</param>
    /// <param name="query">The database query</param>
    T GetValue<T>(CommandType commandType, string query);

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <typeparam name="T">Result value type</typeparam>
    /// <param name="query">The database query</param>
    ///  <param name="parameters">The parameters.</param>
    T GetValue<T>(string query, params object[] parameters);

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <typeparam name="T">Result value type</typeparam>
    /// <param name="commandType">Can be C.CommandType.TableDirect, C.CommandType.StoredProcedure or C.CommandType.Text.</param>
    /// <param name="query">The database query</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    T GetValue<T>(CommandType commandType, string query, params object[] parameters);

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <param name="query">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    T GetValue<T>(string query, params NamedParameter[] parameters);

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="query">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    T GetValue<T>(CommandType commandType, string query, params NamedParameter[] parameters);

    /// <summary>
    /// Gets an structure filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="query">The database query</param>
    /// <returns>Desired value</returns>
    T GetObject<T>(string query) where T : class, new();

    /// <summary>
    /// Gets an structure filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="commandType">Can be C.CommandType.TableDirect, C.CommandType.StoredProcedure or C.CommandType.Text.</param>
    /// <param name="query">The database query</param>
    /// <returns>Desired value</returns>
    T GetObject<T>(CommandType commandType, string query) where T : class, new();

    /// <summary>
    /// Gets an structure filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="query">The database query</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Desired value</returns>
    T GetObject<T>(string query, params object[] parameters) where T : class, new();

    /// <summary>
    /// Gets an structure filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="commandType">Can be C.CommandType.TableDirect, C.CommandType.StoredProcedure or C.CommandType.Text.</param>
    /// <param name="query">The database query</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Desired value</returns>
    T GetObject<T>(CommandType commandType, string query, params object[] parameters) where T : class, new();

    /// <summary>
    /// Gets the object.
    /// </summary>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <param name="query">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    T GetObject<T>(string query, params NamedParameter[] parameters) where T : class, new();

    /// <summary>
    /// Gets the object.
    /// </summary>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="query">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    T GetObject<T>(CommandType commandType, string query, params NamedParameter[] parameters) where T : class, new();

    /// <summary>
    /// Gets a list of strutures filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="query">The database query</param>
    /// <returns>Desired value</returns>
    List<T> GetList<T>(string query) where T : class, new();

    /// <summary>
    /// Gets a list of strutures filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="commandType">Can be C.CommandType.TableDirect, C.CommandType.StoredProcedure or C.CommandType.Text.</param>
    /// <param name="query">The database query</param>
    /// <returns>Desired value</returns>
    List<T> GetList<T>(CommandType commandType, string query) where T : class, new();

    /// <summary>
    /// Gets a list of strutures filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="query">The database query</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Desired value</returns>
    List<T> GetList<T>(string query, params object[] parameters) where T : class, new();

    /// <summary>
    /// Gets a list of strutures filled from the database
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    /// <param name="commandType">Can be C.CommandType.TableDirect, C.CommandType.StoredProcedure or C.CommandType.Text.</param>
    /// <param name="query">The database query</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>Desired value</returns>
    List<T> GetList<T>(CommandType commandType, string query, params object[] parameters) where T : class, new();

    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <param name="query">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    List<T> GetList<T>(string query, params NamedParameter[] parameters) where T : class, new();

    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <param name="commandType">Type of the command.</param>
    /// <param name="query">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    List<T> GetList<T>(CommandType commandType, string query, params NamedParameter[] parameters) where T : class, new();
  }
}
