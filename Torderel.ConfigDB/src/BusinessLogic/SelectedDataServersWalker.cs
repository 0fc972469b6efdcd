using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Logging;
namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Collects the names of the remote computers hosting the selected data servers across all
    /// components and versions.
    /// </summary>
    internal class SelectedDataServersWalker : PatternWalker
    {
        #region Private members

        private static class SDSWConsts
        {
            public const int MaxLevels = 7;
        }
        #endregion

        #region Constructor

        public SelectedDataServersWalker()
        {
            // Path pattern below the machine root; "*" matches any subkey at that level.
            keyArray = new[] { 
                                "Components",
                                "*", // [i]
                                "Versions",
                                "*", // Version
                                "SelectedDataDirectories",
                                "*", // DataServer
                                "*" // General, Local, ...       
                             };
            basisKey = new ConfigKey(context, "", ConfigKeyLocation.MachineLocation);
        }
        #endregion

        #region Public methods

        public override void AddValueToList(List<string> stringList, IConfigKey node)
        {
            using (ConfigLog.StartMethodTracing(this, stringList, node))
            {
                try
                {
                    // Any missing entry, failed cast or other exception ends processing for this
                    // node without adding anything, so the walk continues with the next node.
                    ConfigEntry configEntry1 = (ConfigEntry)node.GetEntry("SelLocation");
                    object bufValue;
                    if (!configEntry1.TryGetValue(out bufValue))
                    {
                        return;
                    }
                    string valueOfSelLocation = (string)bufValue;

                    // "0" marks a local data server; only non-local servers contribute a computer
                    // name.
                    if ("0" != valueOfSelLocation)
                    // Wenn der Datenserver nicht lokal ist, wird der Rechnername ausgegeben.
                    {
                        ConfigEntry configEntry2 = (ConfigEntry)node.GetEntry("SelComputer");
                        if (!configEntry2.TryGetValue(out bufValue))
                        {
                            return;
                        }
                        string valueOfSelComputer = (string)bufValue;
                        // Eintrag für den Rechnernamen prüfen
                        if (valueOfSelComputer != String.Empty)
                        {
                            // Noch nicht vorhanden und nicht leer? Rechnernamen in Liste schreiben.
                            if (!ContainsValue(stringList, valueOfSelComputer))
                            {
                                stringList.Add(valueOfSelComputer);
                            }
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
    }
}
