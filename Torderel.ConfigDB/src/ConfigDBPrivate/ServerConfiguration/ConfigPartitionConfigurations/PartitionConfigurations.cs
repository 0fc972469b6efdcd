using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.ErrorHandling.CdbErrorCaS;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class PartitionConfigurations : IPartitionConfigurations
   {
      /// <summary>
      /// Builds one partition configuration per share. A single share is named "DEFAULT", and
      /// several are named MDT1, MDT2 and so on in enumeration order.
      /// </summary>
      public IConfigPartitionConfiguration[] GetPartitionConfigurations(IConfigServerConfiguration configServerConfiguration)
      {
         var shareFolder = ShareFolderFactory.GetShareFolder();
         var provider = new MultiTenancyConfigDBPartitionsProvider(shareFolder);
         var shareInfoList = provider.GetPartitions();

         var retVal = new List<ConfigPartitionConfiguration>();
         int i = 1;
         // With exactly one share, the name stays "DEFAULT" and the migration step below may run.
         bool useDefaultName = shareInfoList.Count == 1;
         foreach(var shareInfo in shareInfoList)
         {
            var info = shareInfo.Value;

            string name = useDefaultName ? "DEFAULT" : "MDT" + i;
            ConfigPartitionConfiguration cfgPart = null;

            // When the hidden server ConfigDB is on, each share is wrapped in a
            // HiddenPartitionInfo that holds only that share.
            if(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceUseHiddenServerConfigDB)
            {
               OutputDebugStr.OutputVarArg("HKDB_SERVER:", "--- Versteckten Server-KonfigDB verwenden ---");

               var SingleShareInfo = new HashSet<IPartitionShareInfo>()
               {
                  info,
               };
               var newInfo = new HiddenPartitionInfo(info.NetworkBasePath, info.SubpathsToConfigDB, SingleShareInfo);

               // Migration or update runs only on a new server start and only on single-share
               // machines. Several shares skip it.
               if(ConfigServerConfiguration.IsServerNewStart && useDefaultName)
               {
                  // hier wird überprüft ob das Versteckte Verzeichnis vorhanden ist, falls nicht wird das Verzeichnis von KDB/HKDB anhand einer Migrationsvorschrift migrier, ansonstens wird ein Update für das Versteckte Verzeichnis durchgeführt

                  var message = ConfigDBServerMigrationUpdate.DoMigrationOrUpdate(newInfo, info);
                  // wenn beim Migrieren Fehler aufgetreten sind werftn wir eine Exception, ansonsten läuft der KDB-Server schon mal
                  if(!string.IsNullOrEmpty(message))
                  {
                     // Any non-empty message counts as a failed migration. The exception stops the
                     // whole partition list from being built.
                     var error = new CdbErrorCaSHostingError(this, "Server-Migration", message);
                     throw new ConfigException(error);
                  }
               }

               info = newInfo;

               OutputDebugStr.OutputVarArg("HKDB_SERVER:", "Lokaler Pfad {0}, Netzwerk Pfad {1}", info.LocalFullPath, info.NetworkFullPath);
            }

            cfgPart = new ConfigPartitionConfiguration(configServerConfiguration, name, info);
            i++;

            retVal.Add(cfgPart);
         }

         return retVal.ToArray();
      }
   }
}
