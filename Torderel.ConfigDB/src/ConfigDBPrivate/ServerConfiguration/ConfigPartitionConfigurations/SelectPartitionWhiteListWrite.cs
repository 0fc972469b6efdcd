/*
 * Checks write access to one partition with a whitelist lookup instead of per-provider checks. The
 * partition's paths are copied into a PartitionInfosWrite and passed, with the sid and the central
 * installation data path, to SidInMdtFileChecker.CheckOwnKdbServerAccess, whose answer is returned
 * as is.
 */
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class SelectPartitionWhiteListWrite : SelectPartitionBase
   {
      public SelectPartitionWhiteListWrite()
      {
         // Write mode here; SelectPartitionWhiteListRead differs only in setting CdbRead and using
         // PartitionInfosRead.
         this.AccessMode = CdbAccessMode.CdbWrite;
      }

      /// <summary>
      /// Copies the partition paths into PartitionInfosWrite so the lookup uses the write-specific
      /// hash, with its "~WRITE" suffix.
      /// </summary>
      protected override bool CheckAccessRight(IConfigPartitionConfiguration partition, string sid)
      {
         IPartitionInfos partitionInfosKdbSpecific = new PartitionInfosWrite
         {
            ConfigDBPathLocalView = partition.ConfigDBPathLocalView,
            ConfigDBPathNetworkView = partition.ConfigDBPathNetworkView,
            ConfigDBShareName = partition.ConfigDBShareName,
         };

         // Looked up again on every check rather than held in a field.
         string pathToCentralB0001502CfgPartition = ConfigHiddenCentralConfigurationPartition.GetB0001502InstallationDataPath();
         return SidInMdtFileChecker.CheckOwnKdbServerAccess(sid, partitionInfosKdbSpecific, pathToCentralB0001502CfgPartition);
      }
   }
}
