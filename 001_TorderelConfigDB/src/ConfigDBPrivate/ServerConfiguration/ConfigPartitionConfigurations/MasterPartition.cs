using System;
using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class MasterPartition : IMasterPartition
   {
      /// <summary>
      /// First keeps the partitions with the highest data weight. A tie is broken by the number in
      /// the share name. Returns null for an empty array.
      /// </summary>
      public IConfigPartitionConfiguration Elect(IConfigPartitionConfiguration[] allPartitions)
      {
         IConfigPartitionConfiguration masterPartition = null;

         IConfigPartitionConfiguration[] electedPartitions1 = ElectMasterPartitionDueToDataFileCount(allPartitions);
         if(electedPartitions1.Length == 1)
         {
            masterPartition = electedPartitions1[0];
         }
         else if(electedPartitions1.Length > 1)
         {
            masterPartition = ElectMasterPartitionDueToPartitionShareName(electedPartitions1);
         }

         return masterPartition;
      }

      private static IConfigPartitionConfiguration[] ElectMasterPartitionDueToDataFileCount(IConfigPartitionConfiguration[] allPartitions)
      {
         var partitionsWithMaxDataFileCount = new List<IConfigPartitionConfiguration>();

         // Starts below any expected weight so the first partition always sets the maximum. A
         // weight of -2 or less would never be chosen.
         int MaxWeightCount = -2;

         foreach(var partition in allPartitions)
         {
            int dataWeight = partition.GetCentralConfigurationDataWeight();
            if(dataWeight == MaxWeightCount)
            {
               partitionsWithMaxDataFileCount.Add(partition);
            }
            else if(dataWeight > MaxWeightCount)
            {
               MaxWeightCount = dataWeight;
               partitionsWithMaxDataFileCount.Clear();
               partitionsWithMaxDataFileCount.Add(partition);
            }
         }

         return partitionsWithMaxDataFileCount.ToArray();
      }

      /// <summary>
      /// The lowest share number wins. On equal numbers the earlier partition stays, because the
      /// comparison is strict.
      /// </summary>
      private static IConfigPartitionConfiguration ElectMasterPartitionDueToPartitionShareName(IConfigPartitionConfiguration[] allPartitions)
      {
         int num1 = 0;
         IConfigPartitionConfiguration partition = null;
         foreach(IConfigPartitionConfiguration allPartition in allPartitions)
         {
            int num = Name2Int(allPartition.ConfigDBPathNetworkView);
            // The null test makes the first entry the candidate whatever its number, since num1
            // starts at 0.
            if(num < num1 || partition == null)
            {
               partition = allPartition;
               num1 = num;
            }
         }

         return partition;
      }

      /// <summary>
      /// Takes the share segment of a UNC path and joins all its digits into one int. For example,
      /// \\SRV\DATA12 gives 12, and \\SRV\D1X2 also gives 12.
      /// </summary>
      private static int Name2Int(string networkName)
      {
         string str1 = networkName;
         string[] strArray = networkName.TrimStart('\\').Split('\\');
         if(strArray.Length > 1)
         {
            str1 = strArray[1];
         }

         // A name with no digits gets 999999, so such shares lose to any numbered share.
         int val = 999999;
         string str2 = string.Empty;
         foreach(var c in str1)
         {
            if(char.IsNumber(c))
            {
               str2 += c.ToString();
            }
         }

         if(!string.IsNullOrEmpty(str2))
         {
            // A long run of digits overflows int, and int.Parse then throws an OverflowException.
            val = int.Parse(str2, System.Globalization.CultureInfo.InvariantCulture);
         }

         return val;
      }
   }
}
