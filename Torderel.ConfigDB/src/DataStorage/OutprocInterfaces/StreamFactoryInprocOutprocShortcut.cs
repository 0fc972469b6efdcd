/*
 * Implements IStreamServer for one database by forwarding each call to the
 * StreamFactoryOutprocPartitionSwitch singleton. Each forwarded call carries the stored database
 * descriptor and a final argument of true. The descriptor is fixed at construction and is the
 * class's only state.
 */
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using System;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Helpers;
using Torderel.Framework.RemoteServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel;



namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
  using ServiceCallSystem;

  /// <summary>
  /// Diese Factory erzeugt Serverstrukturen, die zwischen „Inproc“ und „Outproc“ vermitteln.
  /// </summary>
  internal class StreamFactoryInprocOutprocShortcut : IStreamServer
  {
    public StreamFactoryInprocOutprocShortcut(DatabaseDescriptor targetDatabase)
    {
      m_targetDatabase = targetDatabase;
    }

    public DatabaseDescriptor m_targetDatabase { get; private set; }

    public StreamsAndVersionInfos PullStreams(EnvironmentAndParameters env, DatabaseInfo ClientDatabaseVersions)
    {
      return StreamFactoryOutprocPartitionSwitch.Instance.TypedPullStreams
        (env, m_targetDatabase, ClientDatabaseVersions, true);
    }

    public StreamsAndVersionInfos PushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
    {
      return StreamFactoryOutprocPartitionSwitch.Instance.TypedPushStreams
        (env, m_targetDatabase, Streams2Set, true);
    }

    public bool OnHorizontalServiceCall(EnvironmentAndParameters env, Int32 HopDistanceFromCaller,
      IServiceCallBase theServiceCall)
    {
      StreamFactoryOutprocPartitionSwitch.Instance.TypedOnHorizontalServiceCall
        (env, m_targetDatabase, HopDistanceFromCaller, theServiceCall, true);
      // Returns true whenever the forwarded call returns; its outcome is not examined.
      return true;
    }

    public bool IsEndpoint()
    {
      // Never an endpoint, since every call is passed on to the partition switch.
      return false;
    }
  }
}
