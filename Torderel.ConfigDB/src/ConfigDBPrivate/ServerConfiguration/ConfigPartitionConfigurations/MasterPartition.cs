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
         int lowestShareNumber = 0;
         IConfigPartitionConfiguration partition = null;
         foreach(IConfigPartitionConfiguration candidate in allPartitions)
         {
            int shareNumber = Name2Int(candidate.ConfigDBPathNetworkView);
            // The null test makes the first entry the candidate whatever its number, since lowestShareNumber
            // starts at 0.
            if(shareNumber < lowestShareNumber || partition == null)
            {
               partition = candidate;
               lowestShareNumber = shareNumber;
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
         string shareName = networkName;
         string[] segments = networkName.TrimStart('\\').Split('\\');
         if(segments.Length > 1)
         {
            shareName = segments[1];
         }

         // A name with no digits gets 999999, so such shares lose to any numbered share.
         int val = 999999;
         string digits = string.Empty;
         foreach(var c in shareName)
         {
            if(char.IsNumber(c))
            {
               digits += c.ToString();
            }
         }

         if(!string.IsNullOrEmpty(digits))
         {
            // A long run of digits overflows int, and int.Parse then throws an OverflowException.
            val = int.Parse(digits, System.Globalization.CultureInfo.InvariantCulture);
         }

         return val;
      }
   }
}
