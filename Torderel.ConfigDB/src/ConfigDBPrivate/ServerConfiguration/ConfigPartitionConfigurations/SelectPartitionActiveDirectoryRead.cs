using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class SelectPartitionActiveDirectoryRead : SelectPartitionActiveDirectoryBase
   {
      public SelectPartitionActiveDirectoryRead()
      {
         this.AccessMode = CdbAccessMode.CdbRead;
      }

      /// <summary>
      /// Asks the provider for read rights only.
      /// </summary>
      protected override bool CheckAccessRight(IAccessCheckProvider accessCheckProvider, string sid)
      {
         return accessCheckProvider.HasRightForUserReadAccess(sid);
      }
   }
}
