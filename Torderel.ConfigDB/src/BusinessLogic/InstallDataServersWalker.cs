using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal class InstallDataServersWalker : PatternWalker
    {
        private static class IDSWConsts
        {
            public const int MaxLevels = 7;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallDataServersWalker"/> class.
        /// </summary>
        public InstallDataServersWalker()
        {
            this.keyArray = new string[IDSWConsts.MaxLevels];
            this.keyArray[0] = "Components";
            this.keyArray[1] = "*";
            this.keyArray[2] = "Versions";
            this.keyArray[3] = "*";
            this.keyArray[4] = "AdditionalInfos";
            this.keyArray[5] = "InstallDataServer";
            this.keyArray[6] = "*";

            // The context field is never assigned in this class, so the production root key is
            // built from whatever value the base field holds.
            this.basisKey = new ConfigKey(this.context, "", ConfigKeyLocation.Production);
        }

        /// <summary>
        /// Adds the value to list.
        /// </summary>
        /// <param name="stringList"></param>
        /// <param name="node">The node.</param>
        public override void AddValueToList(List<string> stringList, IConfigKey node)
        {
            using (var trace = ConfigLog.StartMethodTracing(this, stringList, node))
            {
                try
                {
                // A value that is empty or unreadable is skipped. Errors are swallowed, so one bad
                // node never stops the walk.
                var cpn = node.GetValueOrDefault(String.Empty);
                if ((!String.IsNullOrEmpty(cpn)) && (!ContainsValue(stringList, cpn)))
                {
                    stringList.Add(cpn);
                }
                }
                catch (Exception)
                { } // eat exception
            }
        }

    }
}
