namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Defines all required constants for DSO's event communication.
  /// </summary>
  public static class DirectStartEventTopics {
    /// <summary>
    /// The client send this event before it is going to create a connection and wait for server status change events.
    /// </summary>
    public const string OnClientCreatesConnection = "topic://DirectStart/OnClientCreatesConnection";

    /// <summary>
    /// This event is raised right before the status changes.
    /// </summary>
    public const string OnDirectStartStatusChanging = "topic://DirectStart/OnDirectStartStatusChanging";

    /// <summary>
    /// This event is raised when the status changed.
    /// </summary>
    public const string OnDirectStartStatusChanged = "topic://DirectStart/OnDirectStartStatusChanged";

    /// <summary>
    /// This event is raised when one of the servers managed by this client changed status.
    /// </summary>
    public const string OnDirectStartServerStatusChanged = "topic://DirectStart/OnDirectStartServerStatusChanged";

    /// <summary>
    /// This event is raised when the classifier changed.
    /// </summary>
    public const string OnClassifierChanged = "topic://DirectStart/OnClassifierChanged";

    /// <summary>
    /// This event is raised when the server sends some information to the client.
    /// </summary>
    public const string OnServerSendsInformation = "topic://DirectStart/OnServerSendsInformation";

    /// <summary>
    /// This event is raised in DSO 4.0 SP 2.5 and above when the server handler is going to be activated.
    /// </summary>
    public const string OnDirectStartServerActivating = "topic://DirectStart/OnDirectStartServerActivating";
  }
}
