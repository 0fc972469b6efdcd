using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Resolves the data partition for a SID in one access mode and caches each positive result per
   /// SID, so later calls skip the check chain. A denial (null) is never cached and is rechecked on
   /// every call.
   /// </summary>
   internal abstract class AccessCheckFunctionBase : ISelectPartition
   {
      /// <summary>
      ///    Gets or sets the cdb access mode ("CdbRead" or "CdbWrite") for which this AccessCheckFunctionBase-instance is valid.
      /// </summary>
      public CdbAccessMode AccessMode { get; protected set; }

      /// <summary>
      /// Returns the ordered chain of selectors to try. Order matters, because the first selector
      /// that returns a partition wins.
      /// </summary>
      protected abstract IEnumerable<ISelectPartition> GetCheckFunctions();

      /// <summary>
      /// Base implementation never stops the chain. Derived classes may override it to end the
      /// search early for a given SID.
      /// </summary>
      public virtual bool SuspendNextOperations(string sid)
      {
         return false;
      }

      /// <summary>
      /// Keyed by SID and shared by concurrent callers. Entries are only added, never removed here,
      /// so a cached binding lasts as long as this instance.
      /// </summary>
      private readonly ConcurrentDictionary<string, IConfigPartitionConfiguration> _partitionsInCache = new ConcurrentDictionary<string, IConfigPartitionConfiguration>();

      public IConfigPartitionConfiguration GetPartition(IConfigPartitionConfiguration[] allPartitions, string sid)
      {
         var id    = ConvertSidFactory.GetInstance().GetNtAccountTextBySid(sid);
         AccessControlLogging.Add("--> BEGIN RECHTEPRUEFUNG: {0} for {1}:[{2}]", this.AccessMode, id, sid);

         // A cache hit returns the stored partition without looking at allPartitions, even if that
         // list has changed since.
         if(!_partitionsInCache.TryGetValue(sid, out var partition))
         {
            AccessControlLogging.Add("SID IST NICHT IN CACHE");

            var checkFunctions = this.GetCheckFunctions();

            foreach(var function in checkFunctions)
            {
               partition = function.GetPartition(allPartitions, sid);

               if(partition != null)
               {
                  // Partition in Cache tragen
                  _partitionsInCache.TryAdd(sid, partition);

                  AccessControlLogging.Add("ZUGRIFF GEWAEHRT FÜR PARTITION={0}. SID IN CACHE HINZUGEFUEGT", partition.ConfigDBPathNetworkView);

                  // Bei einer erkannten Preferred-Partition abbrechen!!!
                  break;
               }

               // Bei den anderen ("universellen") AccessChecks muss sichergestellt sein, dass bei einer bestimmten Partition
               // nicht in einem falschen (tieferen) AccessCheck Mechanismus (AD, ...) ein falsches Ergebnis (Exception) geliefert wird!!!
               if(function.SuspendNextOperations(sid))
               {
                  // Stops before later, broader selectors can report a wrong partition or throw
                  // for this SID.
                  break;
               }
            }
         }
         else
         {
            AccessControlLogging.Add("ZUGRIFF GEWAEHRT FÜR SID {0} AUS CACHE FÜR PARTITION={1}", sid, partition.ConfigDBPathNetworkView);
         }

         if(partition == null)
         {
            AccessControlLogging.Add("KONFIGDB ZUGRIFF VERWEIGERT FÜR SID {0}", sid);
         }

         AccessControlLogging.Add("<-- ENDE RECHTEPRUEFUNG: {0}", AccessMode);
         return partition;
      }

      // Die alte (zu grobe) Vorgehensweise auf Einzelmaschinen "einfach nur die erste DB zurückzugeben" ist nicht mehr nötig.
      // Mit "CreateNoSidCheckFunc" leisten wir nach wie vor den einstellbaren Workaround, auf klassischen GTM-Server Maschinen
      // ohne gefüllte "SID Repository"-Einträge ebenfalls funktional mit DataPartitionen zu arbeiten.
      protected List<ISelectPartition> CreateNoSidCheckFunc()
      {
         // Folgende Werte muessen in der Control gesetzt werden um diese Funktion zu aktivieren:
         //     GtmRemoteServiceNoSidCheckOnSinglePartitionServers:DWORD:0 -> wird genutzt fuer Single-Datenpartitions.
         //     GtmRemoteServiceNoSidCheckOnSinglePartitionServers:DWORD:1 -> Erlaubt bewusst auch bei mehreren Datenpartitionen den StdAccess-Check zu verwenden. Consequence: Unscharfe Erkennung.
         if(InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceNoSidCheckOnSinglePartitionServers)
         {
            return new List<ISelectPartition>()
            {
               new SelectPartitionNoSidCheck(this.AccessMode)
            };
         }

         return new List<ISelectPartition>();
      }
   }
}
