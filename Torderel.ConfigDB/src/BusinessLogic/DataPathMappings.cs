#pragma warning disable 1591

namespace Torderel.ConfigDB.BusinessLogic
{
   using System;
   using System.Collections.Generic;
   using System.Diagnostics.CodeAnalysis;
   using System.Globalization;

   using Torderel.ConfigDB.Datatypes;
   using Torderel.ConfigDB.Error;
   using Torderel.ConfigDB.ErrorHandling;
   using Torderel.ConfigDB.ErrorHandling.CdbErrorDatenpfadId;
   using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3;
   using Torderel.ConfigDB.Logging;
   using Torderel.ConfigDB.Logging.ServiceMonitoringSystem;
   using Torderel.ConfigDB.Transaction;

   /// <summary>
   /// Keeps data path id mappings under AdditionalInfos\ConfigDB\DpIds, once on the folder's file
   /// server and, when that is a different machine, once more on the central configuration server.
   /// </summary>
   internal sealed class DataPathMappings : IDataPathMappings
   {
      private readonly ConfigDBAccess configDB;

      public DataPathMappings(ConfigDBAccess configDB)
      {
         this.configDB = configDB;
      }

      /// <summary>
      /// An empty machine name marks a local data path, which needs no central configuration
      /// server; for any other path a missing server fails before anything is written.
      /// </summary>
      public IDataPathMapping AddDataPathMapping(IConfigAvailableDirectory availDir, CdbInfoFallback fallback)
      {
         using (ServiceMonitor.Logger.EnterScope("AddDataPathMapping"))
         using (ConfigLog.StartMethodTracing(this, availDir))
         {
            string ccServer = null;
            if (!IsLocalDataPath(availDir))
            {
               ccServer = this.configDB.CentralConfigurationServer;
               this.CheckCentralConfigurationServer(ccServer);
            }

            ConfigAvailableDirectory availDirImp = (ConfigAvailableDirectory)availDir;

            bool newId;
            string dataPathId = availDirImp.CheckOrGenerateDataPathId(fallback, out newId);

            // A freshly generated id can already be in use on the central server; it is kept only
            // if that entry describes the same component, data category, machine and index,
            // otherwise another id is generated.
            if (newId)
            {
               // The blacklist is cleared so that the lookup below can find the entry on the
               // central server.
               DataPathMapping.Cache.ClearBlackList();
               IDataPathMapping mappingOnCcs = this.GetExistingDataPathIdOnCcs(dataPathId);
               if (mappingOnCcs != null)
               {
                  DataPathMapping newMapping = new DataPathMapping(availDirImp, dataPathId);
                  if (string.Compare(newMapping.ComponentId, mappingOnCcs.ComponentId, StringComparison.OrdinalIgnoreCase) != 0
                   || string.Compare(newMapping.DataCategory, mappingOnCcs.DataCategory, StringComparison.OrdinalIgnoreCase) != 0
                   || string.Compare(newMapping.MachineName, mappingOnCcs.MachineName, StringComparison.OrdinalIgnoreCase) != 0
                   || newMapping.InternalIndex != mappingOnCcs.InternalIndex)
                  {
                     dataPathId = ConfigAvailableDirectory.GenerateNewDataPathId();
                  }
               }
            }

            try
            {
               // mapping with generated id
               DataPathMapping dataPathMapping = new DataPathMapping(availDir, dataPathId);

               // A failing ini write is swallowed, so the mapping is still stored even when the
               // ini file does not carry the id.
               try
               {
                  // write id in existing ini
                  availDirImp.WriteDataPathIdInIniFile(dataPathId);
               }
               catch
               {
                  // ignore exceptions writing the id to the ini file so that the mapping can be written anyway
               }

               // False when there is no central server (local path) or when the central server is
               // the file server itself, which avoids writing the same key twice.
               bool storeOnCC = IsCCServerNonEqualDataPathFileServer(ccServer, availDir);

               if (storeOnCC)
               {
                  // The central copy is written first and its failure is not caught, so an error
                  // here aborts before the file server copy is written.
                  WriteDataPathMapping(this.GetDataPathMappingsKey(ccServer), dataPathMapping);
               }

               // Once the central copy exists, a failure on the file server is tolerated; without
               // a central copy the file server is the only store, so the error is rethrown.
               try
               {
                  WriteDataPathMapping(this.GetDataPathMappingsKey(availDir.MachineName), dataPathMapping);
               }
               catch
               {
                  if (!storeOnCC)
                  {
                     throw;
                  }
               }

               return dataPathMapping;
            }
            catch (ConfigException ex)
            {
               ServiceMonitor.Logger.Write(ex); // log exception
               throw;
            }
            catch (Exception ex)
            {
               // The wrapped exception is only logged; the original exception is rethrown to the
               // caller.
               ConfigException cfgEx = new ConfigException("Exception in AddDataPathMapping bei WriteDataPathIdInIniFile", ex);
               ExceptionUtilities.Log(cfgEx);
               ServiceMonitor.Logger.Write(ex); // log exception
               throw;
            }
         }
      }

      /// <summary>
      /// Any lookup failure is read as "id not known", which lets the caller keep the generated id.
      /// </summary>
      private IDataPathMapping GetExistingDataPathIdOnCcs(string dataPathId)
      {
         using (ConfigLog.StartMethodTracing(this, dataPathId))
         {
            try
            {
               return this.configDB.DataPathMappingTable.GetDataPathMapping(dataPathId, false);
            }
            catch
            {
            }

            return null;
         }
      }

      [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
      private void CreateIniFileWithoutDpId(ConfigAvailableDirectory availDirImp)
      {
         try
         {
            IConfigDBError err;
            availDirImp.ErrorResetDpIdAndCreateIniFile(out err);
         }
         catch
         {
         }
      }

      /// <summary>
      /// Converts a failed read into a "no server database" error when the machine's configuration
      /// database cannot be reached or has no path. Returns quietly for an empty machine name or a
      /// reachable database.
      /// </summary>
      public static void DataPathMappingTableConnectivityCheck(string machineName, ConfigException callingException)
      {
         if (string.IsNullOrEmpty(machineName))
         {
            return;
         }

         ConfigException exception = null;
         string configDBPath = null;
         try
         {
            configDBPath = ConfigDBFactory.CreateConfigDBInstance().GetServerDB(machineName).ConfigDBPath;
         }
         catch (ConfigException ex)
         {
            exception = ex;
         }

         if (exception != null || string.IsNullOrEmpty(configDBPath))
         {
            CdbErrorNoServerKdbFr err = new CdbErrorNoServerKdbFr(null, machineName);
            // The inner exception and the caller's exception are attached only when the lookup
            // threw; an empty path alone gives the bare error.
            if (exception != null)
            {
               err.AddSubError(new CdbErrorFromException(null, exception));
               err.AddSubError(new CdbErrorFromException(null, callingException));
            }

            throw new ConfigException(err);
         }
      }

      /// <summary>
      /// Returns an empty array when the machine has no DpIds key. Every subkey is read in one read
      /// transaction.
      /// </summary>
      public IDataPathMapping[] GetDataPathMappings(string machineName)
      {
         using (ConfigLog.StartMethodTracing(this, machineName))
         {
            List<IDataPathMapping> list = new List<IDataPathMapping>();

            IConfigKey machineNameKeyDataPathMapping = this.GetDataPathMappingsKey(machineName);
            if (machineNameKeyDataPathMapping.ExistsKey(string.Empty))
            {
               using (new ConfigTaScopeRead(null))
               {
                  IConfigKey[] dpIdKeys = machineNameKeyDataPathMapping.GetKeys();
                  foreach (IConfigKey dpIdKey in dpIdKeys)
                  {
                     IDataPathMapping dataPathMapping = ReadDataPathMapping(dpIdKey);

                     list.Add(dataPathMapping);
                  }
               }
            }

            return list.ToArray();
         }
      }

      /// <summary>
      /// Writes nothing and returns null for a blank id. The file server copy is written before the
      /// central copy here, the reverse of the directory-based overload, and neither failure is
      /// caught.
      /// </summary>
      public IDataPathMapping AddDataPathMapping(string machineName, string componentId, string dataCategory, short internalIndex, string dataPathId)
      {
         string ccServer = null;
         if (!IsLocalDataPath(machineName))
         {
            ccServer = this.configDB.CentralConfigurationServer;
            this.CheckCentralConfigurationServer(ccServer);
         }

         DataPathMapping dataPathMapping = null;
         // A blank or whitespace id returns null without creating the mapping.
         if (!string.IsNullOrWhiteSpace(dataPathId))
         {
            dataPathMapping = new DataPathMapping(machineName, componentId, dataCategory, internalIndex, dataPathId);

            WriteDataPathMapping(this.GetDataPathMappingsKey(machineName), dataPathMapping);

            if (IsCCServerNonEqualDataPathFileServer(ccServer, machineName))
            {
               WriteDataPathMapping(this.GetDataPathMappingsKey(ccServer), dataPathMapping);
            }
         }

         return dataPathMapping;
      }

      public IDataPathMapping AddDataPathMapping(string machineName, string componentId, string dataCategory, short internalIndex)
      {
         using (ConfigLog.StartMethodTracing(this, machineName, componentId, dataCategory, internalIndex))
         {
            IConfigAvailableDirectory availDir = new ConfigAvailableDirectory(this.configDB, machineName,
                                              new DatatypeComponentId(componentId), dataCategory, new DatatypeDirPathInternalIndex(internalIndex));
            return this.AddDataPathMapping(availDir, CdbInfoFallback.Default);
         }
      }

      /// <summary>
      /// A null or empty id is ignored. The file server entry is removed first; errors there are
      /// not caught.
      /// </summary>
      public void RemoveDataPathMapping(string machineName, string dataPathId)
      {
         using (ConfigLog.StartMethodTracing(this, machineName, dataPathId))
         {
            if (string.IsNullOrEmpty(dataPathId))
            {
               return;
            }

            IConfigKey dpIdgKey = this.GetDpIdgKey(machineName, dataPathId);
            if (dpIdgKey.ExistsKey(string.Empty))
            {
               dpIdgKey.RemoveKey(string.Empty);
            }

            // The central copy exists only for remote paths. If the central server cannot be
            // reached, the central copy is left and no error is raised.
            if (!string.IsNullOrEmpty(machineName))
            {
               try
               {
                  string centralConfigurationServer = this.configDB.CentralConfigurationServer;
                  if (IsCCServerNonEqualDataPathFileServer(centralConfigurationServer, machineName))
                  {
                     dpIdgKey = this.GetDpIdgKey(centralConfigurationServer, dataPathId);
                     if (dpIdgKey.ExistsKey(string.Empty))
                     {
                        dpIdgKey.RemoveKey(string.Empty);
                     }
                  }
               }
               catch
               {
                  // centralConfigurationServer not available!!
                  return;
               }
            }
         }
      }

      public bool ExistsDataPathMapping(string machineName, string dataPathId)
      {
         using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, machineName, dataPathId))
         {
            // The id is compared without regard to case, matching how the other lookups compare
            // names.
            IConfigKey machineNameKeyDataPathMapping = this.GetDataPathMappingsKey(machineName);            
            if (machineNameKeyDataPathMapping != null)
            {
               IConfigKey[] configKeys = machineNameKeyDataPathMapping.GetKeys();

               // look for existing id
               foreach (IConfigKey dpIdKey in configKeys)
               {
                  if (string.Compare(dataPathId, dpIdKey.Name, StringComparison.OrdinalIgnoreCase) == 0)
                  {
                     ConfigLog.SetMethodReturnValue(trace, true);
                     return true;
                  }
               }
            }

            ConfigLog.SetMethodReturnValue(trace, false);
            return false;
         }
      }

      /// <summary>
      /// Returns an empty string, not null, when no mapping matches.
      /// </summary>
      public string ExistsDataPathMapping(string machineName, string componentId, string dataCategory, short internalIndex)
      {
         string dataPathId = string.Empty;

         using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, machineName, componentId, dataCategory, internalIndex))
         {
            IDataPathMapping mapping = this.configDB.DataPathMappingTable.CheckDataPathMapping(machineName, componentId, dataCategory, internalIndex);
            if (mapping != null)
            {
               dataPathId = mapping.DataPathId;
            }

            ConfigLog.SetMethodReturnValue(trace, dataPathId);
            return dataPathId;
         }
      }

      public IDataPathMapping ExistsDataPathMapping(string dataPathId)
      {
         using (IConfigMethodTrace trace = ConfigLog.StartMethodTracing(this, dataPathId))
         {
            IDataPathMapping mapping = this.configDB.DataPathMappingTable.GetDataPathMapping(dataPathId, true);

            ConfigLog.SetMethodReturnValue(trace, mapping);
            return mapping;
         }
      }

      /// <summary>
      /// Any lookup failure counts as "not present".
      /// </summary>
      public bool ExistsDatPathId(string dataPathId)
      {
         using (ConfigLog.StartMethodTracing(this, dataPathId))
         {
            try
            {
               return this.configDB.DataPathMappingTable.GetDataPathMapping(dataPathId, false) != null;
            }
            catch
            {
            }

            return false;
         }
      }


      public IDataPathMapping GetSingleDataPathMapping(string machineName, string dataPathId)
      {
         using (ConfigLog.StartMethodTracing(this, machineName))
         {
            try
            {
               IConfigKey dpIdgKey = this.GetDpIdgKey(machineName, dataPathId);

               if (dpIdgKey.ExistsKey(string.Empty))
               {
                  return ReadDataPathMapping(dpIdgKey);
               }
            }
            catch (ConfigException ex)
            {
               // Throws its own connectivity error when the server database is unreachable;
               // otherwise the original exception is rethrown.
               DataPathMappingTableConnectivityCheck(machineName, ex);
               throw;
            }

            return null;
         }
      }

      private IConfigKey GetDataPathMappingsKey(string machineName)
      {
         // An empty machine name addresses the top-level key for local paths, any other name
         // addresses that machine's production key.
         ConfigKey key = string.IsNullOrEmpty(machineName)
                            ? new ConfigKey(this.configDB, string.Empty, ConfigKeyLocation.TopLevelKey)
                            : new ConfigKey(this.configDB, machineName, ConfigKeyLocation.ProductionKey);

         return key.GetKey(@"AdditionalInfos\ConfigDB\DpIds");
      }

      private IConfigKey GetDpIdgKey(string machineName, string dataPathId)
      {
         return this.GetDataPathMappingsKey(machineName).GetKey(dataPathId);
      }
      
      private static IDataPathMapping ReadDataPathMapping(IConfigKey dpIdKey)
      {
         string hostName = string.Empty;
         // Host is read only for keys on a named machine; local keys yield an empty host.
         if (!string.IsNullOrWhiteSpace(dpIdKey.MachineName))
         {
            hostName = dpIdKey.GetEntry("Host").Value as string;
         }

         string compId = dpIdKey.GetEntry("CompId").Value as string;
         string dataCat = dpIdKey.GetEntry("DataCat").Value as string;
         string indx = dpIdKey.GetEntry("Index").Value as string;
         short internalIndex;
         // A missing or non-numeric index falls back to 1, so a damaged entry still loads.
         if (!Int16.TryParse(indx, out internalIndex))
         {
            internalIndex = 1;
         }

         // The id is the subkey name, not a stored value.
         string dataPathId = dpIdKey.Name;

         return new DataPathMapping(hostName, compId, dataCat, internalIndex, dataPathId);
      }

      private static void WriteDataPathMapping(IConfigKey dataPathMappingsKey, IDataPathMapping dataPathMapping)
      {
         using (ConfigTaScopeWrite scope = new ConfigTaScopeWrite(null))
         {
            IConfigKey dpIdKey = dataPathMappingsKey.GetKey(dataPathMapping.DataPathId);

            // nur bei pczentrischen Datenpfaden schreiben/aktualisieren
            string host = dataPathMapping.MachineName;
            // Host is written only when the mapping has a machine name, so local mappings carry no
            // Host entry.
            if (!string.IsNullOrEmpty(host))
            {
               dpIdKey.GetEntry("Host").Value = dataPathMapping.MachineName;
            }

            dpIdKey.GetEntry("CompId").Value = dataPathMapping.ComponentId;
            dpIdKey.GetEntry("DataCat").Value = dataPathMapping.DataCategory;
            // Invariant culture keeps the index parseable by Int16.TryParse in ReadDataPathMapping
            // on any server locale.
            dpIdKey.GetEntry("Index").Value = dataPathMapping.InternalIndex.ToString(CultureInfo.InvariantCulture);

            scope.Commit();
         }
      }

      private static bool IsLocalDataPath(IConfigAvailableDirectory availDir)
      {
         return string.IsNullOrEmpty(availDir.MachineName);
      }

      private static bool IsLocalDataPath(string machineName)
      {
         return string.IsNullOrEmpty(machineName);
      }

      private void CheckCentralConfigurationServer(string centralConfigurationServer)
      {
         // Only null counts as missing; an empty name passes this check.
         if (centralConfigurationServer == null)
         {
            CdbErrorNoCentralConfigurationServer err = new CdbErrorNoCentralConfigurationServer(this);
            throw new ConfigException(err);
         }
      }

      private static bool IsCCServerNonEqualDataPathFileServer(string centralConfigurationServer, IConfigAvailableDirectory availDir)
      {
         // A null central server means local storage only, so no second copy is written. Machine
         // names are compared without regard to case.
         return centralConfigurationServer != null && string.Compare(availDir.MachineName, centralConfigurationServer, StringComparison.OrdinalIgnoreCase) != 0;
      }

      private static bool IsCCServerNonEqualDataPathFileServer(string centralConfigurationServer, string machineName)
      {
         return centralConfigurationServer != null && string.Compare(machineName, centralConfigurationServer, StringComparison.OrdinalIgnoreCase) != 0;
      }
   }
}
