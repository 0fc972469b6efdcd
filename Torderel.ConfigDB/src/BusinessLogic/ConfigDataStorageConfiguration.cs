using System;
using System.Collections.Generic;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.Network.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic
{
  internal class ConfigDataStorageConfiguration : IConfigDataStorageConfiguration
  {
    public bool UseRemoteProxyForForeignServers
    {
      get
      {
        return Settings.GtmRemoteProxyUseForForeignServers;
      }

      // Changing the proxy setting drops the cached server instances, so the next access
      // reconnects using the new routing. Setting the same value keeps them.
      set
      {
        if( Settings.GtmRemoteProxyUseForForeignServers != value )
        {
          Settings.GtmRemoteProxyUseForForeignServers = value;
          // clear all non-local servers in the database storage
          StreamFactoryInproc.Instance.ClearServerInstances();
        }
      }
    }

    /// <summary>
    /// Stored statically, so every instance of this class shares the flag.
    /// </summary>
    public bool IsInWindowsServiceContext
    {
      get
      {
        return _isInWindowsServiceContext;
      }

      // Any change discards every cached server instance, local ones included.
      set
      {
        if( _isInWindowsServiceContext != value )
        {
          _isInWindowsServiceContext = value;
          // clear all servers in the database storage
          StreamFactoryInproc.Instance.ClearServerInstances();
        }
      }
    }

    public bool IsInCaSContext
    {
      get
      {
        return InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext;
      }

      set
      {
        if( InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext != value )
        {
          InternalSettingsTyped.GetTypedInternalSettings().IsInCaSContext = value;
          // clear all servers in the database storage
          StreamFactoryInproc.Instance.ClearServerInstances();
        }
      }
    }

    /// <summary>
    /// Each call makes a fresh storage-information request. No result is cached.
    /// </summary>
    public int GetRemoteProxyCount( string serverName )
    {
      ScGetDatabaseStorageInformation call = new ScGetDatabaseStorageInformation();
      call.DatabaseName = serverName;
      call.PublishThisCommand();
      return call.RemoteProxyCount;
    }

    /// <summary>
    /// Returns null when the request did not reach the stage at zeroBasedIdx, for example when the
    /// index is past the last proxy stage.
    /// </summary>
    public IConfigDataStorageStageInformation GetStageInfo( string serverName, int zeroBasedIdx )
    {
      ScGetDatabaseStorageStageInformation call = new ScGetDatabaseStorageStageInformation();
      call.DatabaseName = serverName;
      call.HopAppliedTo = zeroBasedIdx;
      call.PublishThisCommand();
      IConfigDataStorageStageInformation result = null;

      if( call.HopIdReached != false )
      {
        result = new ConfigDataStorageStageInformation( call );
      }

      return result;
    }

    private static bool _isInWindowsServiceContext = false;
    private static InternalSettingsTyped Settings
    {
      get
      {
        return InternalSettingsTyped.GetTypedInternalSettings();
      }
    }
  }

  /// <summary>
  /// Read-only view over a single completed stage request. Each property reads the stored call
  /// result at access time.
  /// </summary>
  internal class ConfigDataStorageStageInformation : IConfigDataStorageStageInformation
  {
    private readonly ScGetDatabaseStorageStageInformation DbInfo;

    public ConfigDataStorageStageInformation( ScGetDatabaseStorageStageInformation dbInfo )
    {
      DbInfo = dbInfo;
    }

    public String DatabaseInfo { get { return DbInfo.DatabaseInfoAsString; } }
    public int PullRequestTotalCount { get { return DbInfo.CallStatistics.PullRequestTotalCount; } }
    public int PushRequestTotalCount { get { return DbInfo.CallStatistics.PushRequestTotalCount; } }
    public int UpstreamStreamsDeliveredCount { get { return DbInfo.CallStatistics.UpstreamStreamsDeliveredCount; } }
    public int UpstreamStreamsReceivedCount { get { return DbInfo.CallStatistics.UpstreamStreamsReceivedCount; } }
    public int DownstreamStreamsDeliveredCount { get { return DbInfo.CallStatistics.DownstreamStreamsDeliveredCount; } }
    public int DownstreamStreamsReceivedCount { get { return DbInfo.CallStatistics.DownstreamStreamsReceivedCount; } }
    public int ClearCacheCount { get { return DbInfo.CallStatistics.ClearCacheCount; } }
    public int StageIndex { get { return DbInfo.HopAppliedTo; } }
    public DateTime Uptime { get { return DbInfo.CallStatistics.Uptime; } }
    public String StageHostname { get { return DbInfo.Hostname; } }
    public String StageHostDisplayName { get { return DbInfo.HostDisplayName; } }
    public String StageTypeName { get { return DbInfo.HandledStageTypeName; } }
    public Dictionary<string, string> AdditionalStageInformation { get { return DbInfo.AdditionalStageInformation; } }
  }
}
