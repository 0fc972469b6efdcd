using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ErrorHandling.CdbErrorCaSServerError;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Grants access to every SID without checking it. It is meant only for machines with exactly
   /// one data partition.
   /// </summary>
   internal class SelectPartitionNoSidCheck : ISelectPartition
   {
      public SelectPartitionNoSidCheck(CdbAccessMode accessMode)
      {
         this.AccessMode = accessMode;
      }

      /// <summary>
      ///    Gets the cdb access mode ("CdbRead" or "CdbWrite") for which this SelectPartitionBase-instance is valid.
      /// </summary>
      public CdbAccessMode AccessMode { get; }

      public bool SuspendNextOperations(string sid)
      {
         return false;
      }

      /// <summary>
      /// With one partition, that partition is returned for any SID. With zero or several, a
      /// ConfigException is thrown that lists the partitions. An empty array also throws.
      /// </summary>
      public IConfigPartitionConfiguration GetPartition(IConfigPartitionConfiguration[] allPartitions, string sid)
      {
         if(allPartitions.Length != 1)
         {
            var networkPathsCommaSeparated = allPartitions.OutputToString();
            var err = new CdbErrorSidCheckDisabledOnMultiDataPartitionMachine(null, SystemHelpers.MachineNameCached, networkPathsCommaSeparated);
            throw new ConfigException(err);
         }

         return allPartitions[0];
      }
   }
}
