using System.Collections.Generic;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Read access chain. The whitelist is tried first, then the trusted environment, then Active
   /// Directory.
   /// </summary>
   internal class AccessCheckFunctionRead : AccessCheckFunctionBase
   {
      /// <summary>
      /// Static and shared by all instances, so the selectors must hold no per-call state.
      /// </summary>
      private static readonly List<ISelectPartition> containerReadAccess = new List<ISelectPartition>()
      {
         new SelectPartitionWhiteListRead(),
         new SelectPartitionTrustedEnvironment(CdbAccessMode.CdbRead),
         new SelectPartitionActiveDirectoryRead(),
      };

      public AccessCheckFunctionRead()
      {
         AccessMode = CdbAccessMode.CdbRead;
      }

      protected override IEnumerable<ISelectPartition> GetCheckFunctions()
      {
         var noSidCheckFunc = this.CreateNoSidCheckFunc();
         // With the no-SID setting enabled, this replaces the whole chain. No whitelist or AD
         // check runs.
         if(noSidCheckFunc.Count == 1)
         {
            return noSidCheckFunc;
         }

         return containerReadAccess;
      }
   }
}
