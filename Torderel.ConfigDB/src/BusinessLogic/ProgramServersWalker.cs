namespace Torderel.ConfigDB.BusinessLogic
{
   using System;
   using System.Collections.Generic;

   using Torderel.ConfigDB.Logging;

   /// <summary>
   /// Walks Components\*\Versions\*\InstallType and collects the distinct, non-empty
   /// InstallLocation values found below it.
   /// </summary>
   internal class ProgramServersWalker : PatternWalker
   {
      #region Constructor

      public ProgramServersWalker()
      {
         // The pattern fills exactly MaxLevels slots; adding a level requires raising MaxLevels.
         this.keyArray = new string[PSWConsts.MaxLevels];
         this.keyArray[0] = "Components";
         this.keyArray[1] = "*";
         this.keyArray[2] = "Versions";
         this.keyArray[3] = "*";
         this.keyArray[4] = "InstallType";

         this.basisKey = new ConfigKey(this.context, "", ConfigKeyLocation.TopLevelKey);
      }

      #endregion

      #region Public methods

      public override void AddValueToList(List<string> stringList, IConfigKey node)
      {
         using (ConfigLog.StartMethodTracing(this, stringList, node))
         {
            IConfigEntry nodeEntry = node.GetEntry("InstallLocation");

            // A missing value, a value that is not a string or any read failure skips the node
            // instead of stopping the walk.
            try
            {
               ConfigEntry tempNodeEntry = (ConfigEntry)nodeEntry;
               object obj;
               bool bObjectReceived = tempNodeEntry.TryGetValue(out obj);
               if (!bObjectReceived)
               {
                  return;
               }

               string installLocation = (string)obj;

               if (!string.IsNullOrEmpty(installLocation))
               {
                  // Duplicates are skipped, so each install location appears once even when it is
                  // shared by several versions.
                  if (!ContainsValue(stringList, installLocation))
                  {
                     stringList.Add(installLocation);
                  }
               }

               return;
            }
            catch (Exception)
            {
               return;
            }
         }
      }

      #endregion

      private static class PSWConsts
      {
         public const int MaxLevels = 5;
      }
   }
}
