using System.Collections.Generic;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.ErrorHandling.CdbErrorCaSServerError;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   /// <summary>
   /// Picks the one partition that CheckAccessRight allows. Finding none returns null, and finding
   /// more than one throws.
   /// </summary>
   internal abstract class SelectPartitionBase : ISelectPartition
   {
      /// <summary>
      ///    Gets or sets the cdb access mode ("CdbRead" or "CdbWrite") for which this SelectPartitionBase-instance is valid.
      /// </summary>
      public CdbAccessMode AccessMode { get; protected set; }

      protected abstract bool CheckAccessRight(IConfigPartitionConfiguration partition, string sid);

      public bool SuspendNextOperations(string sid)
      {
         return false;
      }

      public IConfigPartitionConfiguration GetPartition(IConfigPartitionConfiguration[] allPartitions, string sid)
      {
         IConfigPartitionConfiguration dataPartitionToUse = null;
         // Stays null until a second match turns up. The single-match case therefore allocates
         // nothing.
         List<IConfigPartitionConfiguration> collected = null;
         foreach(var partition in allPartitions)
         {
            if(this.CheckAccessRight(partition, sid))
            {
               if(dataPartitionToUse == null)
               {
                  dataPartitionToUse = partition;
               }
               else
               {
                  if(collected == null)
                  {
                     collected = new List<IConfigPartitionConfiguration>();
                     // Adds the first match as well, so the error lists every matching partition
                     // and not just the extra ones.
                     collected.Add(dataPartitionToUse);
                  }
                  collected.Add(partition);
               }
            }
         }

         // Ambiguity is an error, not a first-match-wins choice. Two partitions granting the same
         // SID throw ConfigException.
         if(collected != null)
         {
            string errorToDisplay = collected.OutputToString();
            string errorInfoPartitionList = allPartitions.OutputToString();

            string sidAsString = ConvertSidFactory.GetInstance().FormatSid(sid);
            string compName    = SystemHelpers.MachineNameCached;
            var err = new CdbErrorUserToPartitionBindingAmbigious(null, sidAsString, compName, errorToDisplay, errorInfoPartitionList);
            throw new ConfigException(err);
         }

         return dataPartitionToUse;
      }
   }
}
