namespace Torderel.ConfigDB.BusinessLogic
{
    using System.Collections.Generic;
    using Torderel.ConfigDB;

    using Torderel.ConfigDB.Logging;
    /// <summary>
    /// Collects data server host names from the DpIds subkeys under the given central server's
    /// ConfigDB key.
    /// </summary>
    internal class CcsDataServersWalker : PatternWalker
    {   // construction with prefix of basis nodenames - ctor first creates the basis node
        public CcsDataServersWalker(string ccsServer)
        {
            // The final "*" lets the walker visit every child under DpIds.
            keyArray = new string[] { "AdditionalInfos", "ConfigDB", "DpIds", "*" };
            basisKey = new ConfigKey(context, ccsServer, ConfigKeyLocation.CcsMachine);
        }

        // values will be added to the list of servers
        public override void AddValueToList(List<string> stringList, IConfigKey node)
        {
            using (ConfigLog.StartMethodTracing(this, new object[] { stringList, node }))
            {
                try
                {
                    ConfigEntry confEntry = (ConfigEntry)node.GetEntry("Host");
                    object propValue;
                    // A node without a readable Host value contributes nothing.
                    if (!confEntry.TryGetValue(out propValue))
                    {
                        return;
                    }
                    string dataServerName = (string)propValue;
                    // Empty names are skipped and a host already in the list is not added again.
                    if ((!string.IsNullOrEmpty(dataServerName)) && (!PatternWalker.ContainsValue(stringList, dataServerName)))
                    {
                        stringList.Add(dataServerName);
                    }
                }
                catch
                {
                    // Not an error, only searching the possible server names
                }
            }
        }

        private static class IDSWConsts
        {
            // max number of key levels searching for value host: exactly
            public const int MaxLevels = 4;
        }
    }
}
