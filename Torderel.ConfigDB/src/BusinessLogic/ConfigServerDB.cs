using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDTServername;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc4;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.OfflineSupport;
using Torderel.ConfigDB.ServiceCalls;
using System;

#nullable disable
namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// A remote configuration database named by its server. Storage paths are fetched from the
  /// service once and buffered until cleared.
  /// </summary>
  internal sealed class ConfigServerDB : ConfigDBBase, IConfigServerDB, IConfigDBBase
  {
    private string configDBPathBuffer;
    private string configDBPathDncBuffer;

    internal ConfigServerDB(ConfigDBAccess configContext, string serverName)
      : base(serverName)
    {
      using (ConfigLog.StartMethodTracing(this, configContext, serverName))
      {
        // A null or empty server name is reported as a wrong-length error with length "0".
        if (string.IsNullOrEmpty(serverName))
        {
          CdbErrorDTServernameWrongLength cdbServernameWrongLength = new CdbErrorDTServernameWrongLength(this, serverName, "0");
          ConfigException configException = new ConfigException(cdbServernameWrongLength);
          throw configException;
        }
        this.Context = configContext;
      }
    }

        public ConfigDBAccess Context { get; private set; }

        public string ConfigDBPath
        {
          get
          {
            // The lock makes concurrent first reads fill the buffer with a single service call.
            lock (this)
            {
              using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
              {
                if (this.configDBPathBuffer == null)
                {
                  ScGetDatabaseStorageInformation storageInformation = new ScGetDatabaseStorageInformation();
                  storageInformation.DatabaseName = this.MachineName;
                  storageInformation.PublishThisCommand();
                  string masterTargetDirectory = storageInformation.MasterTargetDirectory;
                  // Stored in mapped-drive or UNC form. ConfigDBPathDnc keeps the unconverted
                  // directory returned by the service.
                  this.configDBPathBuffer = new DatatypeDirPath(masterTargetDirectory).GetMapOrUnc();
                }
                ConfigLog.SetMethodReturnValue(methodTrace, this.configDBPathBuffer);
                return this.configDBPathBuffer;
              }
            }
          }
        }

        public string ConfigDBPathDnc
        {
          get
          {
            lock (this)
            {
              using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
              {
                if (this.configDBPathDncBuffer == null)
                {
                  ScGetDatabaseStorageInformation storageInformation = new ScGetDatabaseStorageInformation();
                  storageInformation.DatabaseName = this.MachineName;
                  storageInformation.PublishThisCommand();
                  string masterTargetDirectory = storageInformation.MasterTargetDirectory;
                  this.configDBPathDncBuffer = masterTargetDirectory;
                }
                ConfigLog.SetMethodReturnValue(methodTrace, this.configDBPathDncBuffer);
                return this.configDBPathDncBuffer;
              }
            }
          }
        }

        /// <summary>
        /// For the own machine, the answer comes from the local server configuration. Other
        /// machines go through the offline check first, and only otherwise through a service call.
        /// Any exception from that call counts as not visible.
        /// </summary>
        public bool Visible
        {
          get
          {
            OutputDebugStr.OutputVarArg("OFFON:", "Visible <" + this.MachineName + ">...");
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
              // The own machine is answered without a service call.
              if (SystemHelpers.IsOwnMachine(this.MachineName))
              {
                bool isConfigDbServer = ConfigDBFactory.CreateConfigDBPrivateInstance().ConfigServerConfiguration.IsConfigDBServer;
                OutputDebugStr.OutputVarArg("OFFON:", "ENDE Visible: " + (isConfigDbServer ? "ONLINE" : "OFFLINE"));
                return isConfigDbServer;
              }
              OfflineCheck instance = OfflineCheck.Instance;
              OfflineCheckEnum offlineCheckEnum = instance.IsOffline(this.MachineName);
              if (offlineCheckEnum == OfflineCheckEnum.Machine_OFFLINE || offlineCheckEnum == OfflineCheckEnum.Machine_ONLINE)
              {
                OutputDebugStr.OutputVarArg("OFFON:", "ENDE Visible <" + this.MachineName + "> - " + (offlineCheckEnum == OfflineCheckEnum.Machine_ONLINE ? "ONLINE" : "OFFLINE"));
                return offlineCheckEnum == OfflineCheckEnum.Machine_ONLINE;
              }
              bool masterIsOnline;
              try
              {
                ScGetDatabaseStorageInformation storageInformation = new ScGetDatabaseStorageInformation();
                storageInformation.DatabaseName = this.MachineName;
                storageInformation.PublishThisCommand();
                masterIsOnline = storageInformation.MasterIsOnline;
                OutputDebugStr.OutputVarArg("OFFON:", "ENDE Visible <" + this.MachineName + "> - ScGetDatabaseStorageInformation - " + (masterIsOnline ? "ONLINE" : "OFFLINE"));
              }
              catch (Exception)
              {
                ConfigLog.TraceMessage(methodTrace, "Exception caught and ignored.");
                masterIsOnline = false;
              }
              ConfigLog.SetMethodReturnValue(methodTrace, masterIsOnline);
              return masterIsOnline;
            }
          }
        }

    public IConfigKey GetAppSectionServer(ConfigKeySection section)
    {
      using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this, section))
      {
        // NotDefined is not a usable section and is rejected before a key is built.
        if (section == ConfigKeySection.NotDefined)
        {
          CdbErrorWrongEnumConfigKeySection wrongEnumConfigKeySection = new CdbErrorWrongEnumConfigKeySection(this, section.ToString());
          ConfigException configException = new ConfigException(wrongEnumConfigKeySection);
          throw configException;
        }
        ConfigKey returnValue = new ConfigKey(this, ConfigKeyLocation.SpecificConfigServer, section);
        ConfigLog.SetMethodReturnValue(methodTrace, returnValue);
        return returnValue;
      }
    }

    protected override void OnPrefetchNonAutoLoadMembers()
    {
    }

    /// <summary>
    /// Forces both storage paths to be fetched again on the next read.
    /// </summary>
    protected override void OnClearNonAutoLoadMembers()
    {
      this.configDBPathBuffer = null;
      this.configDBPathDncBuffer = null;
    }

    private enum TriState
    {
      False = 0,
      True = 1,
      Undefined = -1,
    }
  }
}
