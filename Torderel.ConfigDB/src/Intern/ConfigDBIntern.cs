#region Usings

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.BusinessLogic.QS;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.DataStorage.DsServiceCalls;
using Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc1;
using Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.ServiceCalls;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Transaction;
using Torderel.ConfigDB.QS;
using Torderel.ConfigDB.Logging;

#endregion

namespace Torderel.ConfigDB.Intern
{
	internal class ConfigDBIntern : IConfigDBIntern, IQsConfigDB
	{
		private readonly ConfigDBAccess configDB;

		public static string configdbInternalVersionIdentifier = "";

		public ConfigDBIntern()
		{
			using (ConfigLog.StartMethodTracing(this))
			{
				configDB = new ConfigDBAccess();
			}
		}

		public ConfigDBIntern(ConfigDBAccess configDB)
		{
			using (ConfigLog.StartMethodTracing(this, configDB))
			{
				this.configDB = configDB;
			}
		}

		public IConfigDB ConfigDB
		{
			get
			{
				return configDB;
			}
		}

		public IDataPathMappings DataPathMappings
		{
			get
			{
				return configDB.DataPathMappings;
			}
		}
		
		public string CentralConfigurationServer
		{
			get 
			{
				return CentralConfigurationServerAccess.ReadCentralConfigurationServer(configDB);
			}
			set
			{
				configDB.CentralConfigurationServer = value;
			}
		}

		public IConfigDataStorageConfiguration GetDataStorageConfiguration()
		{
			return new ConfigDataStorageConfiguration();
		}
		
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public void ExecCommand(string serverName,
			ExecCommandId commandId,
			ref string parameter1,
			ref string parameter2,
			ref string parameter3)
		{
			using (ConfigLog.StartMethodTracing(this, serverName, commandId, parameter1, parameter2, parameter3))
			{
				switch (commandId)
				{
					case ExecCommandId.QueryLocations:
					{
						parameter1 = InternalSettingsTyped.GetTypedInternalSettings().GtmLocalPersistentCacheBasePath;
						
						if (!string.IsNullOrEmpty(serverName))
						{
							parameter2 = StreamFactoryInproc.GetCacheDirectory(serverName);
							
							try
							{
								ScGetDatabaseStorageInformation scQueryLocations = new ScGetDatabaseStorageInformation();
								scQueryLocations.DatabaseName = serverName;
								scQueryLocations.PublishThisCommand();

								parameter3 = string.Empty;
								// Paths are joined with a trailing newline after each one. If the
								// query throws before this point, parameter3 keeps the caller's
								// value because the exception is swallowed.
								foreach (string pathName in scQueryLocations.StagesAndInfo.Values)
								{
									parameter3 += pathName + Environment.NewLine;
								}
							}
							catch
							{
							}						
						}
						break;
					}
					
					case ExecCommandId.QueryLocationsV2:
					{
						if (!string.IsNullOrEmpty(serverName))
						{
							// If parameter1 does not parse, TryParse sets hopAppliedTo to 0, not
							// -1. Only a parsed negative number skips the query.
							int hopAppliedTo = -1;
							Int32.TryParse(parameter1, out hopAppliedTo);
							
							if (hopAppliedTo > -1)
                            {                             
                                try
                                {
    								ScGetDatabaseStorageStageInformation scGetStageInformation = new ScGetDatabaseStorageStageInformation();
                                    scGetStageInformation.DatabaseName = serverName;
    								scGetStageInformation.HopAppliedTo = hopAppliedTo;

                                    scGetStageInformation.PublishThisCommand();

    								parameter2 = scGetStageInformation.HostDisplayName;
    								string strStreamsCount = "??";
    								if (scGetStageInformation.DatabaseInfo != null)
									{
    									var streamsCount = scGetStageInformation.DatabaseInfo.StreamInfos.Count;
    									strStreamsCount = streamsCount.ToString();
									}

    								StringBuilder sb = new StringBuilder();

    								sb.AppendLine(String.Format("{0}: UpTime since: {1} / StreamWorkingSet: {2}",
                                        scGetStageInformation.HandledStageTypeName, 
                                        scGetStageInformation.CallStatistics.Uptime,
        								strStreamsCount));
    								sb.AppendLine(String.Format("              StreamsDeliverd: {0}, StreamsReceived: {1}",
    								    scGetStageInformation.CallStatistics.UpstreamStreamsDeliveredCount, 
        								scGetStageInformation.CallStatistics.DownstreamStreamsReceivedCount));
    								sb.AppendLine(String.Format("              PullRequestCount: {0}, PushRequestCount: {1}", 
    								    scGetStageInformation.CallStatistics.PullRequestTotalCount, 
    									scGetStageInformation.CallStatistics.PushRequestTotalCount));
    
                                    parameter3 = sb.ToString();

                                } 
                                catch
                                {
                                }
							}
						}
						break;
					}
					
					case ExecCommandId.QueryLogging:
					{
						parameter1 = InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingPath;
						parameter2 = InternalSettingsTyped.GetTypedInternalSettings().SettingsSource;
						parameter3 = InternalSettingsTyped.GetTypedInternalSettings().TracingPath;
						break;
					}
						
					case ExecCommandId.ClearData:
					{
						// ClearData drops persistent caches; ClearDataV2 drops runtime caches
						// only. Both clear the high-level caches only when parameter3 names the
						// local host.
						ClearAllPersistentDataBaseStorages();
						
						if (!string.IsNullOrWhiteSpace(parameter3))    
						  {
                              var localHost = parameter3;

							  // high-level-caches of configdb system  are 
    						  // not cleared by the above call..
                              BusinessServerDataPathManagementProxy.Instance.ClearHighLevelCaches(localHost);
						  }
						break;
					}
					
					case ExecCommandId.ClearDataV2:
					{
						ClearAllRuntimeDataBaseStorages();
                        
						if (!string.IsNullOrWhiteSpace(parameter3))    
						  {
                              var localhostName = parameter3;

							  // high-level-caches of configdb system  are 
    						  // not cleared by the above call..
                              BusinessServerDataPathManagementProxy.Instance.ClearHighLevelCaches(localhostName);
						  }
						break;
					}
					
					case ExecCommandId.ClearAllBusinessObjectCacheAtDsDemand:
					{
						ScClearAllBusinessObjectCaches scClear = new ScClearAllBusinessObjectCaches();
						scClear.PublishThisCommand();
						break;
					}
					
					case ExecCommandId.GetTokenProvider:
					{
						string tokenProviderFolder = null;
						if (InternalSettingsTyped.GetTypedInternalSettings().TokenProviderLoggingActive)
						{
							tokenProviderFolder = InternalSettingsTyped.GetTypedInternalSettings().TokenProviderLoggingPath;
						}
						parameter1 = tokenProviderFolder;
						break;
					}
					
					case ExecCommandId.UseDsProxyForForeignServers:
					{
						if (!string.IsNullOrEmpty(parameter1))
						{
							// Any non-empty value other than "true" in any case switches the proxy
							// use off.
							bool newState = String.Compare(parameter1, "true", StringComparison.OrdinalIgnoreCase) == 0;
							ConfigDBFactory.CreateConfigDBInternInstance().GetDataStorageConfiguration().UseRemoteProxyForForeignServers = newState;
						}
						break;
					}
					
					case ExecCommandId.ValidateServerCcsSettingValue:
					{
					    if (!String.IsNullOrEmpty(serverName))
					    {
					        try
					        {
                                ScValidateServerCcsSetting scCommand = new ScValidateServerCcsSetting();
					            scCommand.DatabaseName = serverName;
                                scCommand.CcsToCheckOnServer = parameter1;
                                scCommand.PublishThisCommand();

					            parameter1 = scCommand.ServerCheckResult.ToString();
					            parameter2 = scCommand.ServerCheckCompleted.ToString();
					            parameter3 = scCommand.ServerCheckErrorOccoured.ToString();
					        }
					        catch
					        {
					        }
					    }

					    break;
					}
					
					case ExecCommandId.GetLocationsOfBinFilesOnServer:
					{
					    // No check on serverName here, unlike the other server queries.
					    IConfigServerDB configDBPath = ConfigDBFactory.CreateConfigDBInstance().GetServerDB(serverName);
					    parameter1 = configDBPath.ConfigDBPathDnc;
					    parameter2 = configDBPath.ConfigDBPath;
					    break;
					}

					case ExecCommandId.DataStorageLoggingLocations:
					{
						try
						{
                            StringBuilder paths = new StringBuilder();

						    var errorLoggingPath = InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingPath;
						    if (!string.IsNullOrEmpty(errorLoggingPath))
						    {
							    paths.Append(errorLoggingPath);
						    }

						    var tracingPath = InternalSettingsTyped.GetTypedInternalSettings().TracingPath;
						    if (!string.IsNullOrEmpty(tracingPath))
						    {
							    // add entry / check for duplicates
							    if (String.Compare(errorLoggingPath, tracingPath, StringComparison.OrdinalIgnoreCase) != 0)
							    {
							        paths.Append("|");
							        paths.Append(tracingPath);
							    }
						    }

						    // complete 
						    if (paths.Length > 0)
						    {
							    parameter1 = paths.ToString();
							    // On success parameter2 carries the log file extension and
							    // parameter3 "FALSE". On failure parameter3 carries the message
							    // text instead.
							    parameter2 = ".log"; 
							    parameter3 = "FALSE";
						    }
						    else
						    {
							    parameter1 = string.Empty;
							    parameter2 = string.Empty;
							    parameter3 = "Es konnten keine Log-Pfade für die KonfigDB ermittelt werden.";
						    }
						}
						catch (ConfigException exception)
						{
							parameter1 = string.Empty;
							parameter2 = string.Empty;
							parameter3 = exception.Message;
						}
						
						break;
					}
					
					default:
						break;
				}
			}
		}

		public string ExecuteServiceCall(string serviceCallDeclaration)
		{
            ExecuteExternalServiceCall serviceCall = new ExecuteExternalServiceCall();
            return serviceCall.ExecuteServiceCall(serviceCallDeclaration);
        }

        public void Export(IConfigKey configKey, TextWriter outData)
		{
			using (ConfigLog.StartMethodTracing(this, configKey))
			{
				if (outData == null)
				{
					throw new ArgumentNullException("outData");
				}

				ConfigKey typedConfigKey = configKey as ConfigKey;

				outData.WriteLine("# ConfigDB.NET Pro");
				outData.WriteLine("");

				ExportKey(configKey, outData);
			}
		}

		public void Import(string serverName, TextReader inData)
		{
			using (ConfigLog.StartMethodTracing(this, serverName))
			{
				if (inData == null)
				{
					throw new ArgumentNullException("inData");
				}

				IConfigKey configKey = null;

				Regex deleteRegistryRegex = new Regex(@"^\s*\[-HKEY_(?<hive>[^\\]+)(\\(?<keypath>.+))?\]\s*$", RegexOptions.Singleline);
				Regex newRegistryRegex = new Regex(@"^\s*\[HKEY_(?<hive>[^\\]+)(\\(?<keypath>.+))?\]\s*$", RegexOptions.Singleline);
				Regex deleteServerRegex = new Regex(@"^\s*\[-(?<keypath>.+)\]\s*$", RegexOptions.Singleline);
				Regex updateServerRegex = new Regex(@"^\s*\[(?<keypath>.+)\]\s*$", RegexOptions.Singleline);
				Regex deleteValueRegex = new Regex(@"^\s*@\=-", RegexOptions.Singleline);
				Regex updateValueRegex = new Regex(@"^\s*@\=""(?<value>.*)""\s*$", RegexOptions.Singleline);
				Regex deleteEntryRegex = new Regex(@"^\s*""(?<entry>[^""]+)""\=-", RegexOptions.Singleline);

				// The whole file runs inside one write scope that is completed only after every
				// line is read. An exception on any line leaves Complete uncalled.
				using (ConfigTaScopeWrite scope = new ConfigTaScopeWrite())
				{
					string line;

					// The match order matters. Delete forms are tested before their update forms,
					// and the HKEY forms before the generic server forms, because "[-...]" and
					// "[HKEY_...]" also match updateServerRegex. configKey carries over between
					// lines, so the value and entry lines apply to the last header seen.
					while ((line = inData.ReadLine()) != null)
					{
						if (line == string.Empty)
						{
							continue;
						}

						Match match = deleteRegistryRegex.Match(line);
						if (match.Success)
						{
							configKey = GetRegistryConfigKey(match.Result("${hive}"), null);
							string deletePath = match.Result("${keypath}");
							if (configKey.ExistsKey(deletePath))
							{
								configKey.RemoveKey(deletePath);
							}

							continue;
						}

						match = newRegistryRegex.Match(line);
						if (match.Success)
						{
							configKey = GetRegistryConfigKey(match.Result("${hive}"), match.Result("${keypath}"));
							// Writing the current value (or null) back onto itself appears meant
							// to bring a missing key into being. Afterwards the following lines
							// have a concrete key to write to.
							configKey.Value = configKey.GetValueOrDefault(null);
							continue;
						}

						match = deleteServerRegex.Match(line);
						if (match.Success)
						{
							if (string.IsNullOrEmpty(serverName))
							{
								throw new ConfigException(new CdbErrorExcInvalidServerName(this));
							}
							configKey = GetServerConfigKey(serverName, null);
							string deletePath = match.Result("${keypath}");
							if (configKey.ExistsKey(deletePath))
							{
								configKey.RemoveKey(deletePath);
							}
							continue;
						}

						match = updateServerRegex.Match(line);
						if (match.Success)
						{
							if (string.IsNullOrEmpty(serverName))
							{
								throw new ConfigException(new CdbErrorExcInvalidServerName(this));
							}
							configKey = GetServerConfigKey(serverName, match.Result("${keypath}"));
							configKey.Value = configKey.GetValueOrDefault(null);
							continue;
						}

						match = deleteValueRegex.Match(line);
						if (match.Success)
						{
							if (configKey == null)
							{
								throw new ConfigException(new CdbErrorImportErrorNoKey(this));
							}
							configKey.Value = null;
							continue;
						}

						match = updateValueRegex.Match(line);
						if (match.Success)
						{
							if (configKey == null)
							{
								throw new ConfigException(new CdbErrorImportErrorNoKey(this));
							}
							string unescaped = match.Result("${value}");

							configKey.Value = unescaped.Replace(@"\\", @"\").Replace("\\\"", "\"");

							continue;
						}

						match = deleteEntryRegex.Match(line);
						if (match.Success)
						{
							if (configKey == null)
							{
								throw new ConfigException(new CdbErrorImportErrorNoKey(this));
							}
							string entryName = match.Result("${entry}");
							if (configKey.ExistsEntry(entryName))
							{
								configKey.RemoveEntry(entryName);
							}

							continue;
						}

						// "[]" matches none of the bracket patterns because keypath needs at least
						// one character. It selects the server root, but only when a server name
						// is given; otherwise the line falls through to entry parsing.
						if (line == "[]" && !string.IsNullOrEmpty(serverName))
						{
							configKey = GetRootServer(serverName);
							configKey.Value = configKey.GetValueOrDefault(null);

							continue;
						}

						// Lines that match nothing, such as the "# ConfigDB.NET Pro" header
						// written by Export, reach ImportEntryValue. Lines that match none of its
						// patterns are ignored there too.
						ImportEntryValue(inData, line, configKey);
					}

					scope.Complete();
				}
			}
		}

		public IConfigKey GetRootLocal()
		{
			using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
			{
				IConfigKey rootLocal = new ConfigKey(configDB, null, ConfigKeyLocation.Local);

				ConfigLog.SetMethodReturnValue(trace, rootLocal);
				return rootLocal;
			}
		}

        public IConfigKey GetView(string viewName)
        {
            return GetRootLocal().GetKey("$(Views)").GetKey(viewName);
        }

		public IConfigKey GetRootCurrentUser()
		{
			using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
			{
				IConfigKey rootCurrentUser = new ConfigKey(configDB, null, ConfigKeyLocation.CurrentUser);

				ConfigLog.SetMethodReturnValue(trace, rootCurrentUser);
				return rootCurrentUser;
			}
		}

        public IConfigKey GetRootServer(string serverName)
		{
			using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, serverName))
			{
				IConfigKey rootServer = new ConfigKey(configDB, serverName, ConfigKeyLocation.Server);

				ConfigLog.SetMethodReturnValue(trace, rootServer);
				return rootServer;
			}
		}

        internal IConfigKey GetRootUsers()
		{
			using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
			{
				IConfigKey rootUsers = new ConfigKey(configDB, null, ConfigKeyLocation.Users);

				ConfigLog.SetMethodReturnValue(trace, rootUsers);
				return rootUsers;
			}
		}

        public IConfigKey GetRootUser(string sid)
        {
            // The user root is the given SID's subkey under the Users root plus the fixed product
            // path.
            string path = sid + @"\Software\DATEVeG";
            return GetRootUsers().GetKey(path);
        }

		public IConfigKey GetRootUser(WellKnownUser account)
		{
            switch (account)
		    {
		        case WellKnownUser.LocalSystem:
                    return GetRootUser("S-1-5-18");
                case WellKnownUser.LocalService:
                    return GetRootUser("S-1-5-19");
                case WellKnownUser.NetworkService:
                    return GetRootUser("S-1-5-20");

		    }
            // Any account value not handled above yields null, not an exception.
            return null;
		}

		public IConfigKey GetRootCentralConfiguration()
		{
			using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this))
			{
				// The central configuration is opened as a server root under the reserved name
				// "$$CCS".
				IConfigKey rootCentralConfiguration = new ConfigKey(configDB, "$$CCS", ConfigKeyLocation.Server);

				ConfigLog.SetMethodReturnValue(trace, rootCentralConfiguration);
				return rootCentralConfiguration;
			}
		}

		public IConfigTransaction BeginTransaction()
		{
			using (ConfigLog.StartMethodTracing(this))
			{
				return configDB.BeginTransaction();
			}
		}

		public void DeleteCentralConfigurationServerIdentification(string serverName)
		{
			using (ConfigLog.StartMethodTracing(this, serverName))
			{
				CentralConfigurationServerAccess.DeleteCentralConfigurationServerFlag(configDB, serverName);
			}
		}

		public bool ExistsCentralConfigurationServerIdentification(string serverName)
		{
			using (ConfigLog.StartMethodTracing(this, serverName))
			{
				return CentralConfigurationServerAccess.ExistsCentralConfigurationServerFlag(configDB, serverName);
			}
		}

        public void ClearDataPathIdCache()
        {
            throw new NotSupportedException("Not supported.");
        }

        public void DataPathIdCacheReload(bool reload)
        {
            throw new NotSupportedException("Not supported.");
        }

        public IConfigAvailableDirectory CreateAvailableDirectory(ConfigDBBase configDbContext, string componentId,  string dataCategoryName, Torderel.ConfigDB.Datatypes.DatatypeDirPath path, string description)
        {
            using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, path.Value, description))
            {
                // A null or empty description is rejected before the component is attached.
                if (string.IsNullOrEmpty(description))
                {
                 throw new ConfigException(new CdbErrorInvalidDirDescription(this, path.Value, null));   
                }
                
                ConfigComponent component = ConfigComponent.AttachToExistingComponent(configDbContext, componentId);  
                ConfigDataCategory dataCategory = new ConfigDataCategory(component, dataCategoryName);
              

                IConfigAvailableDirectory availableDirectory = dataCategory.CreateAvailableDirectory(path, description);

                ConfigLog.SetMethodReturnValue(trace, availableDirectory);
                return availableDirectory;
            }
        }

        private IConfigKey GetRegistryConfigKey(string hive, string keyPath)
		{
			IConfigKey configKey;

			// Hive names compare case-insensitively, and only these four are known; any other hive
			// throws.
			if (string.Compare(hive, "LOCAL_MACHINE", StringComparison.OrdinalIgnoreCase) == 0)
			{
				configKey = new ConfigKey(configDB, RegistrySection.LocalMachine);
			}
			else if (string.Compare(hive, "CURRENT_USER", StringComparison.OrdinalIgnoreCase) == 0)
			{
				configKey = new ConfigKey(configDB, RegistrySection.CurrentUser);
			}
			else if (string.Compare(hive, "CLASSES_ROOT", StringComparison.OrdinalIgnoreCase) == 0)
			{
				configKey = new ConfigKey(configDB, RegistrySection.ClassesRoot);
			}
			else if (string.Compare(hive, "USERS", StringComparison.OrdinalIgnoreCase) == 0)
			{
				configKey = new ConfigKey(configDB, RegistrySection.Users);
			}
			else
			{
				throw new ConfigException(new CdbErrorSrcKeyPathNotValid(this, "", hive, "Der angegebene Schlüssel (Hive) ist der Konfigurationsdatenbasis unbekannt."));
			}

			if (!string.IsNullOrEmpty(keyPath))
			{
				return configKey.GetKey(keyPath);
			}

			return configKey;
		}

		private IConfigKey GetServerConfigKey(string serverName, string keyPath)
		{
			IConfigKey configKey = GetRootServer(serverName);

			if (!string.IsNullOrEmpty(keyPath))
			{
				return configKey.GetKey(keyPath);
			}

			return configKey;
		}

		private static byte[] GetBinaryArray(string value)
		{
			// Each comma-separated item must be a hex byte from 00 to ff. An empty item, for
			// example from a trailing comma, makes Convert.ToByte throw.
			string[] splitArr = value.Split(',');
			byte[] retVal = new byte[splitArr.Length];

			for (int i = 0; i < splitArr.Length; i++)
			{
				retVal[i] = Convert.ToByte(splitArr[i].Trim(), 16);
			}

			return retVal;
		}

		private static void ExportKey(IConfigKey configKey, TextWriter outData)
		{
			ConfigKey typedConfigKey = (ConfigKey) configKey;

			// Each key is written as a header with its complete path, then its default value,
			// entries and a blank line, and after that each subkey recursively. A parent always
			// comes before its children, so import can create keys top-down.
			outData.WriteLine(@"[{0}]", typedConfigKey.CompleteKeyPath);

			if (configKey.Value != null)
			{
				outData.WriteLine("@=\"{0}\"", configKey.Value.Replace(@"\", @"\\").Replace("\"", "\\\""));
			}

			IConfigEntry[] entries = configKey.GetEntries();

			foreach (ConfigEntry entry in entries)
			{
				object entryValue = entry.Value;
				if (entryValue is byte[])
				{
					byte[] data = (byte[]) entryValue;

					// An empty byte array is skipped entirely, so after a round trip that entry
					// does not exist at all.
					if (data.Length == 0)
						continue;

					StringBuilder value = new StringBuilder(85);

					// Bytes are written in lowercase hex with no zero padding (0x0A becomes "a").
					// GetBinaryArray parses each comma-separated item on its own, so the short
					// form still reads back.
					value.AppendFormat("\"{0}\"=hex:{1}", entry.Name, Convert.ToString(data[0], 16));

					for (int i = 1; i < data.Length; i++)
					{
						value.Append(",");

						// Once the line passes 76 characters it ends with a backslash and the next
						// line starts with two spaces. ImportEntryValue reads that continuation
						// form back through contLineIndenterRegex.
						if (value.Length > 76)
						{
							value.Append(@"\");
							outData.WriteLine(value);
							value.Length = 0;
							value.Append("  ");
						}

						value.Append(Convert.ToString(data[i], 16));
					}

					outData.WriteLine(value);
				}
				else if (entryValue is string)
				{
					string strval = (string) entryValue;

					// Entry strings escape backslashes only, while the key default value above
					// also escapes quotes. Import undoes each as it was written.
					outData.WriteLine("\"{0}\"=\"{1}\"", entry.Name, strval.Replace(@"\", @"\\"));
				}
				else if (entryValue != null)
				{
					// Any non-null value that is neither byte[] nor string is cast straight to
					// uint. Any other boxed type throws InvalidCastException here.
					uint longval = (uint) entryValue;

					outData.WriteLine("\"{0}\"=dword:{1}", entry.Name, Convert.ToString(longval, 16));
				}
			}

			outData.WriteLine("");

            IConfigKey[] keys = configKey.GetKeys();

            foreach (ConfigKey subKey in keys)
            {
                ExportKey(subKey, outData);
            }

        }

		private static void ImportEntryValue(TextReader inData, string line, IConfigKey configKey)
		{
			Regex valueRegex = new Regex(@"^\s*""(?<entry>[^""]+)""\=""(?<value>.*)""\s*$", RegexOptions.Singleline);
			Regex dwordRegex = new Regex(@"^\s*""(?<entry>[^""]+)""\=dword\:(?<value>\w+)", RegexOptions.Singleline);
			Regex contHexRegex = new Regex(@"^\s*""(?<entry>[^""]+)""\=hex(\((?<type>\d+)\))?\:(?<value>[^\\]+)\\", RegexOptions.Singleline);
			Regex finHexRegex = new Regex(@"^\s*""(?<entry>[^""]+)""\=hex(\((?<type>\d+)\))?\:(?<value>[^\\]+)", RegexOptions.Singleline);
			Regex contLineIndenterRegex = new Regex(@"\s?(?<value>[^\\]+)\\", RegexOptions.Singleline);

			Match match = valueRegex.Match(line);
			if (match.Success)
			{
				if (configKey == null)
				{
					throw new ConfigException(new CdbErrorImportErrorNoKey(null));
				}
				string unescaped = match.Result("${value}");
				configKey.GetEntry(match.Result("${entry}")).Value = unescaped.Replace(@"\\", @"\");

				return;
			}

			match = dwordRegex.Match(line);
			if (match.Success)
			{
				if (configKey == null)
				{
					throw new ConfigException(new CdbErrorImportErrorNoKey(null));
				}
				// The dword text is parsed as hex, so "dword:0000000a" gives 10. A value above
				// ffffffff throws OverflowException.
				uint value = Convert.ToUInt32(match.Result("${value}"), 16);

				configKey.GetEntry(match.Result("${entry}")).Value = value;

				return;
			}

			// The continued hex form must be tested before finHexRegex, since finHexRegex would
			// also match the first line while discarding its trailing backslash. Reading continues
			// until a line without a trailing backslash; that line is appended trimmed and ends
			// the value.
			match = contHexRegex.Match(line);
			if (match.Success)
			{
				if (configKey == null)
				{
					throw new ConfigException(new CdbErrorImportErrorNoKey(null));
				}
				// Only untyped "hex:" is accepted. Any "hex(n):" form is rejected rather than
				// stored as plain bytes.
				if (match.Result("${type}").Length != 0)
				{
					throw new ConfigException(new CdbErrorImportErrorHexType(null));
				}
				IConfigEntry value = configKey.GetEntry(match.Result("${entry}"));

				StringBuilder val = new StringBuilder(match.Result("${value}"), 64);
				while ((line = inData.ReadLine()) != null)
				{
					match = contLineIndenterRegex.Match(line);
					if (match.Success)
					{
						val.Append(match.Result("${value}"));
					}
					else
					{
						val.Append(line.Trim());
						break;
					}
				}

				value.Value = GetBinaryArray(val.ToString());
				return;
			}

			match = finHexRegex.Match(line);
			if (match.Success)
			{
				if (configKey == null)
				{
					throw new ConfigException(new CdbErrorImportErrorNoKey(null));
				}
				if (match.Result("${type}").Length != 0)
				{
					throw new ConfigException(new CdbErrorImportErrorHexType(null));
				}
				IConfigEntry value = configKey.GetEntry(match.Result("${entry}"));

				value.Value = GetBinaryArray(match.Result("${value}"));

				return;
			}
		}

		#region COMMENT: Needed - only subset published from center tool

        public void ImportCdb(TextReader inCDBImportData, string targetUri, bool stripRegistryKeyPathPrefixes, out List<string> errorList)
        {
            TextReader inputData = inCDBImportData;

            if (stripRegistryKeyPathPrefixes == true)
            {
                inputData = StripRegistryKeyPathPrefixes(inCDBImportData);
            }

            ImportCDBFile cdbImportCDBFile = new ImportCDBFile(inputData, targetUri);
            cdbImportCDBFile.Import();
            errorList = cdbImportCDBFile.ErrorList;
        }

        public string ExportCDB(string sourceUri, out List<string> errorList)
        {
            errorList = new List<string>();

            IConfigKey configKey = ConvertUriToConfigKey(sourceUri);
            using (StringWriter stringWriter = new StringWriter(System.Globalization.CultureInfo.InvariantCulture))
            {
                Export(configKey, stringWriter);
                return stringWriter.ToString();
            }
        }

        public IConfigKey ConvertUriToConfigKey(string uri)
        {
            UriToConfigKey uriToConfigKeyConverter = new UriToConfigKey(uri);
            return uriToConfigKeyConverter.Convert();
        }

        public Dictionary<string, string> GetInternalSettings()
     	{
       		InternalSettingsTyped internalSettings = InternalSettingsTyped.GetTypedInternalSettings();
       		return internalSettings.GetInternalDictionary();
     	}

        [SuppressMessage("Torderel.Usage", "DV2202:PreferMessageToExceptionWithPriorityHigh")]
        public void RebuildViews(MigrationSource viewLocation, string serverName)
        {
            // DefaultLocation, PrivateLocation and PublicLocation throw, and any other value is
            // silently ignored.
            if (viewLocation == MigrationSource.MachineSpecificLocation)
            {
                configDB.RebuildMachineSpecificViews();
            }
            else if (viewLocation == MigrationSource.PrivateLocation || viewLocation == MigrationSource.PublicLocation || viewLocation == MigrationSource.DefaultLocation)
            {
                throw new ConfigException(new CdbErrorNotSupprotedViewsLocation(this, viewLocation.ToString()));
            }
        }

        public void ResetInternalSettings()
        {
            InternalSettingsTyped.ResetInternalSettings();
        }

        // -----------------------------------------------------
        // -----------------------------------------------------
        // HELPERS

        private static TextReader StripRegistryKeyPathPrefixes(TextReader legacyFormat)
        {
            StringBuilder builder = new StringBuilder();
            string line = legacyFormat.ReadLine();
            while (line != null)
            {
                // Only lines with "HKEY_" at index 1 or 2 are rewritten, e.g. "[HKEY_..." or
                // "[-HKEY_...". The text from there through the first "DATEVeG" is removed, so
                // "[HKEY_LOCAL_MACHINE\Software\DATEVeG\A]" becomes "[\A]". If "DATEVeG" is
                // absent, IndexOf gives -1 and Remove cuts 6 - indexOfHkey characters.
                int indexOfHkey = line.IndexOf("HKEY_");
                if (indexOfHkey > 0 && indexOfHkey < 3)
                {
                    int indexOfReg = line.IndexOf("DATEVeG");
                    line = line.Remove(indexOfHkey, indexOfReg + "DATEVeG".Length - indexOfHkey);
                    // A header that named only the prefix is left as a bare "[" and is closed
                    // again to "[]".
                    if (line.Length == 1)
                    {
                        line += "]";
                    }
                }
                builder.AppendLine(line);
                line = legacyFormat.ReadLine();
            }
            return new StringReader(builder.ToString());
        }

        public static void ClearAllRuntimeDataBaseStorages()
        {
            ScClearDataStorageCaches scClear = new ScClearDataStorageCaches();
            scClear.ClearPersistentCaches = false;
            scClear.PublishThisCommand();
        }

        public static void ClearAllPersistentDataBaseStorages()
        {
            ScClearDataStorageCaches scClear = new ScClearDataStorageCaches();
            scClear.ClearPersistentCaches = true;
            scClear.PublishThisCommand();
        }

        #endregion

    }
}
