using System.Collections.Generic;
using System.Globalization;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal static class PartitionToString
   {
      /// <summary>
      /// A null partition prints as "&lt;null&gt;/NotExisting" instead of throwing.
      /// </summary>
      public static string OutputToString(this IConfigPartitionConfiguration partition)
      {
         if(partition == null)
         {
            return "<null>/NotExisting";
         }

         // Calls GetCentralConfigurationDataWeight, so formatting does the same work as the master
         // election does for each partition.
         string retVal = string.Format(CultureInfo.InvariantCulture, "{0}: {1} => {2} (Weight: {3})", partition.Name, partition.ConfigDBPathNetworkView, partition.ConfigDBPathLocalView, partition.GetCentralConfigurationDataWeight());

         IEnumerable<string> alternativeConfigDbPathNetworkViews = partition.AlternativeConfigDBPathNetworkViews;
         foreach(var fullBasePath in alternativeConfigDbPathNetworkViews)
         {
            // Each alternative share path goes on its own line after the main entry.
            retVal += "\n (Alternative Freigabe-Verzeichnis: ";
            retVal += fullBasePath + ")";
         }

         return retVal;
      }
   }
}
