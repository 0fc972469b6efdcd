using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class SelectPartitionActiveDirectoryWrite : SelectPartitionActiveDirectoryBase
   {
      public SelectPartitionActiveDirectoryWrite()
      {
         this.AccessMode = CdbAccessMode.CdbWrite;
      }

      /// <summary>
      /// Asks the provider for write rights only.
      /// </summary>
      protected override bool CheckAccessRight(IAccessCheckProvider accessCheckProvider, string sid)
      {
         return accessCheckProvider.HasRightForUserWriteAccess(sid);
      }
   }
}
