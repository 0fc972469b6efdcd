namespace Torderel.Framework.DirectStart
{
  /// <summary>
  /// Immutable description of a client component; fields are set only by the constructor.
  /// </summary>
  public struct ClientInfo
  {
    private readonly string componentId;
    private readonly string version;
    private readonly string logicalName;

    public ClientInfo(string componentIdArgument, string versionArgument, string logicalNameArgument)
    {
      componentId = componentIdArgument;
      version = versionArgument;
      logicalName = logicalNameArgument;
    }

    public string ComponentId
    {
      get
      {
        return componentId;
      }
    }

    public string Version
    {
      get
      {
        return version;
      }
    }

    public string LogicalName
    {
      get
      {
        return logicalName;
      }
    }

    public override bool Equals(object obj)
    {
      bool equals = false;

      if (!(obj is ClientInfo))
        return equals;

      ClientInfo element = (ClientInfo)obj;

      // Ordinal, case-sensitive comparison of all three fields. Null fields, as held by a
      // default(ClientInfo), compare equal only to null.
      if (string.Equals(element.componentId, componentId)
        && string.Equals(element.version, version)
        && string.Equals(element.logicalName, logicalName))
      {
        equals = true;
      }
      return equals;
    }

    public static bool operator ==(ClientInfo elementA, ClientInfo elementB)
    {
      if (ReferenceEquals(elementA, elementB))
        return true;

      if ((object)elementA == null || (object)elementB == null)
        return false;

      // Uses the same field comparison as Equals, so null fields are handled the same way.
      return string.Equals(elementA.componentId, elementB.componentId)
        && string.Equals(elementA.version, elementB.version)
        && string.Equals(elementA.logicalName, elementB.logicalName);
    }

    public static bool operator !=(ClientInfo elementA, ClientInfo elementB)
    {
      return !(elementA == elementB);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// All three fields are empty strings rather than the nulls of default(ClientInfo).
    /// </summary>
    public static readonly ClientInfo Empty = new ClientInfo(string.Empty, string.Empty, string.Empty);
  }
}
