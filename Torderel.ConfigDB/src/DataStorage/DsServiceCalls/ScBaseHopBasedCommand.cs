using Torderel.ConfigDB.DataStorage.OutprocInterfaces;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage.DsServiceCalls
{
  /// <summary>
  /// Adds hop addressing: only the stage at the given distance from the caller handles the call.
  /// The out parameters report which host and which stage did.
  /// </summary>
  internal abstract class ScBaseHopBasedCommand : ScBaseDatabaseBasedCommand
  {
    /// <summary>
    /// Gets or sets the 0 based hop id to which this call applies to
    /// </summary>
    /// <value>The hop id.</value>
    [ServiceCallInParam("Liefert oder setzt die 0 basierte HopID, auf die sich dieses Kommando bezieht")]
    public int HopAppliedTo
    {
      get;
      set;
    }
    /// <summary>
    /// Hop 0 is the caller's own stage.
    /// </summary>
    public bool CallAppliesToThisStreamServer(int hopDistanceFromCaller)
    {
      return HopAppliedTo == hopDistanceFromCaller;
    }

    /// <summary>
    /// Gets the name of the machine
    /// </summary>
    /// <value>The name of the machine.</value>
    [ServiceCallOutParam("OUT: Beinhaltet nach Rückkehr des Calls den Hostname (physischen Computernamen) auf dem sich der angegebene Hop befindet.")]
    public string Hostname
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the host display name.
    /// </summary>
    /// <value>The name of the machine.</value>
    [ServiceCallOutParam("OUT: Beinhaltet nach Rückkehr des Calls den Hostname (physischen Computernamen) und ggf zusätzliche Infos zur Location auf dem sich der angegebene Hop befindet. Für UI-Anzeige-Zwecke")]
    public string HostDisplayName
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the StageType name
    /// </summary>
    /// <value>The name of the machine.</value>
    [ServiceCallOutParam("OUT: den TypNamen des Hanlders/Stage, die diese Anfrage behandelt hat..")]
    public string HandledStageTypeName
    {
      get;
      set;
    }

    /// <summary>
    /// Gets a value indicating whether [hop id reached].
    /// </summary>
    /// <value><c>true</c> if [hop id reached]; otherwise, <c>false</c>.</value>
    [ServiceCallOutParam("OUT: Zeigt an, dass dieses Kommando mit der angegebenen HopId von dem Hop mit der angegebenen ID verarbeitet wurde.")]
    public bool HopIdReached
    {
      get;
      set;
    }





    /// <summary>
    /// The field names and types must match LoadFromRemotePackage, or the remote side reads
    /// defaults.
    /// </summary>
    public override void SaveToRemotePackage(RemoteServiceCallDataPackage p)
    {
      base.SaveToRemotePackage(p);
      p.AddGenericField("HopAppliedTo", HopAppliedTo);
      p.AddGenericField("HopIdReached", HopIdReached);
      p.AddStringField("Hostname", Hostname);
      p.AddStringField("HostDisplayName", HostDisplayName);
      p.AddStringField("HandledStageTypeName", HandledStageTypeName);
    }

    public override void LoadFromRemotePackage(RemoteServiceCallDataPackage p)
    {
      base.LoadFromRemotePackage(p);
      HopAppliedTo = p.GetGenericField<int>("HopAppliedTo");
      HopIdReached = p.GetGenericField<bool>("HopIdReached");
      Hostname = p.GetStringField("Hostname");
      HostDisplayName = p.GetStringField("HostDisplayName");
      HandledStageTypeName = p.GetStringField("HandledStageTypeName");
    }

  }
}
