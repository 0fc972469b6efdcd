#region   Using Directives

using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;


#endregion

namespace Torderel.Framework.Environment {
  /// <summary>
  /// Describes a terminal server session.
  /// </summary>
  public interface IDVWtsSessionInfo {
    /// <summary>
    /// Gets the session id.
    /// </summary>
    uint SessionId { get; }

    /// <summary>
    /// Gets the name of the win station.
    /// </summary>
    string WinStationName { get; }

    /// <summary>
    /// Gets the connection state.
    /// </summary>
    DVWtsConnectstate State { get; }
  }

  /// <summary>
  /// Provides information about the terminal server environment.
  /// </summary>
  public interface ITerminalServerInfo {
    /// <summary>
    /// Gets a value indicating whether the application runs on a terminal server.
    /// </summary>
    bool IsWts { get; }

    /// <summary>
    /// Gets a value indicating whether the session is the terminal server console.
    /// </summary>
    bool IsTSConsole { get; }

    /// <summary>
    /// Gets the terminal server session id.
    /// </summary>
    int TSSessionId { get; }

    /// <summary>
    /// Gets the name of the terminal server client.
    /// </summary>
    string TSClientName { get; }

    /// <summary>
    /// Gets the name of the terminal server user.
    /// </summary>
    string TSUserName { get; }

    /// <summary>
    /// Gets the byte address of the terminal server client.
    /// </summary>
    string TSClientByteAddress { get; }

    /// <summary>
    /// Gets the IP address of the terminal server client.
    /// </summary>
    string TSClientIPAddress { get; }

    /// <summary>
    /// Gets the address family of the terminal server client.
    /// </summary>
    uint TSClientAddressFamily { get; }

    /// <summary>
    /// Gets the list of terminal server sessions.
    /// </summary>
    [NotNull]
    ReadOnlyCollection<IDVWtsSessionInfo> WtsSessionInfoList { get; }
  }
}
