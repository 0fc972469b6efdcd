namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Hands out one shared MasterPartition unless a test instance has been set. Creation is not
   /// locked.
   /// </summary>
   internal class MasterPartitionFactory
   {
      private static IMasterPartition _instance;
      private static IMasterPartition _testInstance;

      public static IMasterPartition Create()
      {
         if(_testInstance != null)
         {
            return _testInstance;
         }

         if(_instance == null)
         {
            _instance = new MasterPartition();
         }

         return _instance;
      }

      public static void SetTestInstance(IMasterPartition testInstance)
      {
         _testInstance = testInstance;
      }

      /// <summary>
      /// Clears only the test override. The cached real instance stays.
      /// </summary>
      public static void Reset()
      {
         _testInstance = null;
      }
   }
}
