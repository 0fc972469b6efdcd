using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// A walker describes a key path pattern with one entry per depth. "*" expands to all children,
    /// and any other text selects the single child with that name.
    /// </summary>
    internal abstract class PatternWalker
    {

        protected string[] keyArray;

        protected ConfigDBBase context;

        protected IConfigKey basisKey;

        /// <summary>
        /// Adds the desired value to the list of found values.
        /// </summary>
        /// <param name="stringList">The string list.</param>
        /// <param name="node">The node.</param>
        public abstract void AddValueToList(List<string> stringList, IConfigKey node);

        /// <summary>
        /// Gets the base node of a pattern walker.
        /// </summary>
        /// <returns></returns>
        public IConfigKey GetBaseNode()
        {
            return this.basisKey;
        }

        /// <summary>
        /// Checks the step into the pattern.
        /// </summary>
        /// <param name="deepth">The deepth.</param>
        /// <returns></returns>
        public bool CheckStepInto(int deepth)
        {
            // Depths 0 to Length-1 are walkable. At Length the node is a leaf and is passed to
            // AddValueToList.
            if (deepth < this.keyArray.Length)
                return true;
            return false;
        }

        /// <summary>
        /// Gets the next level of the pattern
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="level">The level.</param>
        /// <returns></returns>
        public IConfigKey[] GetNextLevel(IConfigKey node, int level)
        {
            using (var trace = ConfigLog.StartMethodTracing(this, node, level))
            {
                IConfigKey[] k;

            // An ordinal, case-sensitive match against "*". A child key literally named "*" cannot
            // be selected by name.
            if (this.keyArray[level] == "*")
            {
                    k = node.GetKeys();
            }
            else
            {
                    k = new IConfigKey[1];
                    // GetKey is asked for the named child. Whether a missing child gives null or a
                    // new key depends on IConfigKey.
                    k[0] = node.GetKey(this.keyArray[level]);
                }

                ConfigLog.SetMethodReturnValue(trace, k);
                return k;
            }
        }

        /// <summary>
        /// Checks if a given value is already part of a list.
        /// </summary>
        /// <param name="stringList">The string list.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected static bool ContainsValue(List<string> stringList, string value)
        {
            foreach (var item in stringList)
            {
                // Duplicates are detected ignoring case, so the first spelling seen is kept.
                if (String.Compare(item, value, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
