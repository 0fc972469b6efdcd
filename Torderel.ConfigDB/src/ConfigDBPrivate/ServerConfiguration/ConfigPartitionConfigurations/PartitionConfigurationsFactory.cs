namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Holds a single PartitionConfigurations, with a test override. It is not thread-safe on first
   /// creation.
   /// </summary>
   internal class PartitionConfigurationsFactory
   {
      private static IPartitionConfigurations _instance;
      private static IPartitionConfigurations _testInstance;

      private PartitionConfigurationsFactory()
      {
      }

      public static IPartitionConfigurations Create()
      {
         if(_testInstance != null)
         {
            return _testInstance;
         }

         if(_instance == null)
         {
            _instance = new PartitionConfigurations();
         }

         return _instance;
      }

      public static void SetTestInstance(IPartitionConfigurations testInstance)
      {
         _testInstance = testInstance;
      }

      /// <summary>
      /// Removes the test override only. The real instance stays cached.
      /// </summary>
      public static void Reset()
      {
         _testInstance = null;
      }
   }
}
