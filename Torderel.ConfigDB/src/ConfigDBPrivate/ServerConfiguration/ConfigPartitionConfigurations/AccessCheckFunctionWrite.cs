using System.Collections.Generic;

// ReSharper disable ArrangeTypeMemberModifiers

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Write access chain. It is whitelist then Active Directory, with no trusted-environment step
   /// as in the read chain.
   /// </summary>
   internal class AccessCheckFunctionWrite : AccessCheckFunctionBase
   {
      private static readonly List<ISelectPartition> containerWriteAccess = new List<ISelectPartition>()
      {
         new SelectPartitionWhiteListWrite(),
         new SelectPartitionActiveDirectoryWrite(),
      };

      protected override IEnumerable<ISelectPartition> GetCheckFunctions()
      {
         var noSidCheckFunc = this.CreateNoSidCheckFunc();
         // With the no-SID setting enabled, every SID gets the single partition without a write
         // check.
         if(noSidCheckFunc.Count == 1)
         {
            return noSidCheckFunc;
         }

         return containerWriteAccess;
      }

      public AccessCheckFunctionWrite()
      {
         AccessMode = CdbAccessMode.CdbWrite;
      }
   }
}
