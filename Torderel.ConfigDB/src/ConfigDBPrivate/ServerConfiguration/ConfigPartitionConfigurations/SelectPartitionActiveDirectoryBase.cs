using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// A partition passes only if every one of its access check providers grants the right.
   /// </summary>
   internal abstract class SelectPartitionActiveDirectoryBase : SelectPartitionBase
   {
      protected override bool CheckAccessRight(IConfigPartitionConfiguration partition, string sid)
      {
         // Stops at the first provider that refuses. A partition with no providers counts as
         // granted.
         for(int i = 0; i < partition.AccessCheckProviders.Length; i++)
         {
            AccessControlLogging.Add(partition.AccessCheckProviders[i].ToString());
            IAccessCheckProvider accessCheckProvider = partition.AccessCheckProviders[i];
            var ok = this.CheckAccessRight(accessCheckProvider, sid);

            if(!ok)
            {
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Mode-specific check against one provider, implemented as read or write in the subclasses.
      /// </summary>
      protected abstract bool CheckAccessRight(IAccessCheckProvider accessCheckProvider, string sid);

      /// <summary>
      ///   Nur für Testzwecke vorhergesehen.
      /// </summary>
      internal bool CheckAccessRightForTest(IConfigPartitionConfiguration partition, string sid)
      {
         return this.CheckAccessRight(partition, sid);
      }
   }
}
