using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal static class PartitionListToString
   {
      /// <summary>
      /// Numbers each partition from 1 and ends with the total. It starts with an empty line so the
      /// list begins on its own line inside error text.
      /// </summary>
      public static string OutputToString(this IEnumerable<IConfigPartitionConfiguration> partList2Dump)
      {
         var sb = new StringBuilder();
         sb.AppendLine(string.Empty);
         int countPartitions = 0;
         foreach(var part in partList2Dump)
         {
            countPartitions++;
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}. {1} ", countPartitions, part.OutputToString()));
         }

         sb.AppendLine("Anzahl der Partitionen: " + countPartitions);

         return sb.ToString();
      }
   }
}
