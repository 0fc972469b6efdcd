/*
 * Checks write access to one partition with a whitelist lookup instead of per-provider checks. The
 * partition's paths are copied into a PartitionInfosRead and passed, with the sid and the central
 * installation data path, to SidInMdtFileChecker.CheckOwnKdbServerAccess, whose answer is returned
 * as is.
 */
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class SelectPartitionWhiteListRead : SelectPartitionBase
   {
      public SelectPartitionWhiteListRead()
      {
         // Read mode here; SelectPartitionWhiteListWrite differs only in setting CdbWrite and
         // using PartitionInfosWrite.
         this.AccessMode = CdbAccessMode.CdbRead;
      }

      /// <summary>
      /// Copies the partition paths into PartitionInfosRead so the lookup uses the read-specific
      /// hash, with its "~READ" suffix.
      /// </summary>
      protected override bool CheckAccessRight(IConfigPartitionConfiguration partition, string sid)
      {
         IPartitionInfos partitionInfosKdbSpecific = new PartitionInfosRead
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
