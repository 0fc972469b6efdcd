namespace Torderel.Framework.Environment {
  /// <summary>
  /// Specifies the connection state of a terminal server session.
  /// </summary>
  public enum DVWtsConnectstate {
    /// <summary>
    /// The session is active.
    /// </summary>
    DVWtsActive = 0,
    /// <summary>
    /// The session is connected.
    /// </summary>
    DVWtsConnected = 1,
    /// <summary>
    /// The session is in the process of connecting.
    /// </summary>
    DVWtsConnectQuery = 2,
    /// <summary>
    /// The session is shadowing another session.
    /// </summary>
    DVWtsShadow = 3,
    /// <summary>
    /// The session is disconnected.
    /// </summary>
    DVWtsDisconnected = 4,
    /// <summary>
    /// The session is idle.
    /// </summary>
    DVWtsIdle = 5,
    /// <summary>
    /// The session is listening for connections.
    /// </summary>
    DVWtsListen = 6,
    /// <summary>
    /// The session is being reset.
    /// </summary>
    DVWtsReset = 7,
    /// <summary>
    /// The session is down.
    /// </summary>
    DVWtsDown = 8,
    /// <summary>
    /// The session is initializing.
    /// </summary>
    DVWtsInit = 9,
    /// <summary>
    /// The session state is undefined.
    /// </summary>
    DVWtsUndefined = 10
  }

  /// <summary>
  /// Specifies the location of component detail information.
  /// </summary>
  public enum DetailInfoLocation {
    /// <summary>
    /// No location.
    /// </summary>
    None = 0,
    /// <summary>
    /// Local location.
    /// </summary>
    Local = 1,
    /// <summary>
    /// Server location.
    /// </summary>
    Server = 2,
    /// <summary>
    /// Location of the current user.
    /// </summary>
    CurrentUser = 3
  }

  /// <summary>
  /// Specifies the section of component detail information.
  /// </summary>
  public enum DetailInfoSection {
    /// <summary>
    /// No section.
    /// </summary>
    None = 0,
    /// <summary>
    /// Options section.
    /// </summary>
    Options = 1,
    /// <summary>
    /// Properties section.
    /// </summary>
    Properties = 2,
    /// <summary>
    /// Settings section.
    /// </summary>
    Settings = 3,
    /// <summary>
    /// Additional info section.
    /// </summary>
    AdditionalInfo = 4,
    /// <summary>
    /// Start info section.
    /// </summary>
    StartInfo = 5,
    /// <summary>
    /// OLE servers section.
    /// </summary>
    OleServers = 6
  }

  /// <summary>
  /// Contains the tags used in the string representation of session information.
  /// </summary>
  public static class SessionInfoStringTag {
    /// <summary>
    /// Start tag of the session id.
    /// </summary>
    public const string SessionIdStartTag = "<sessionId>";
    /// <summary>
    /// End tag of the session id.
    /// </summary>
    public const string SessionIdEndTag = "</sessionId>";
    /// <summary>
    /// Start tag of the win station name.
    /// </summary>
    public const string WinStationNameStartTag = "<winStationName>";
    /// <summary>
    /// End tag of the win station name.
    /// </summary>
    public const string WinStationNameEndTag = "</winStationName>";
    /// <summary>
    /// Start tag of the state.
    /// </summary>
    public const string StateStartTag = "<state>";
    /// <summary>
    /// End tag of the state.
    /// </summary>
    public const string StateEndTag = "</state>";
  }
}
