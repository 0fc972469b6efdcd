using System.Collections.Generic;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    #region --- Class 'DatatypeTargetViewInfo'

    /// <summary>
    /// A class to contain a tupel of a target views keypath plus it's streamname and info whether changes within the source view have effect on a
    /// key.
    /// </summary>
    /// 
    internal class DatatypeTargetViewInfo
    {
        /// <summary>
        /// An immutable tuple: the setters are private and only this constructor assigns them.
        /// </summary>
        internal DatatypeTargetViewInfo(DatatypeTokenKeyPath targetKey, string targetStreamName, LowLevelAccessType lowLevelAccessTarget)
        {
            TargetKeyPath = targetKey;
            TargetStreamName = targetStreamName;
            LowLevelAccessTarget = lowLevelAccessTarget;
        }
        internal DatatypeTokenKeyPath TargetKeyPath { get; private set; }
        internal string TargetStreamName { get; private set; }
        internal LowLevelAccessType LowLevelAccessTarget { get; private set; }

        // Nice readable output of a class instance.
        public override string ToString()
        {
            // The leading line break puts each instance on its own line in trace output. A null
            // key path prints as empty.
            return "\r\n" + TargetKeyPath?.ToString() + "|" + TargetStreamName + "|" + this.LowLevelAccessTarget;
        }
    }

    #endregion --- Class 'DatatypeTargetViewInfo'

    #region --- Class 'CollectionTargetViewInfo'

    /// <summary>
    /// A List (array list) of class DatatypeTargetViewInfo
    /// </summary>
    /// 
    /// <remarks>
    /// Save data for information regarding CheckSumView definitions within a List.
    /// Each list item (of type TargetViewInfo) is constituted three items of data:
    /// 
    /// DatatypeTokenKeyPath TargetKeyPath: Describing a key (its keypath) which is target of a check sum calculation and as such a represented in a checksum view.
    /// 
    /// string TargetStreamName: Describing the name of the CheckSumView.
    ///
    /// LowLevelAccessType LowLevelAccessTarget: Describing the change type
    ///
    /// </remarks>
    /// 
    internal class CollectionTargetViewInfo : List<DatatypeTargetViewInfo>
    {
        /// <summary>
        /// This hides List.Count with the same value. Calls made through a
        /// List&lt;DatatypeTargetViewInfo&gt; reference reach the base property directly.
        /// </summary>
        public new int Count => base.Count;

        public void Add(DatatypeTokenKeyPath targetKey, string targetStreamName, LowLevelAccessType lowLevelAccessTarget)
        {
            base.Add(new DatatypeTargetViewInfo(targetKey, targetStreamName, lowLevelAccessTarget));
        }

        public void Add(string targetKey, string targetStreamName, LowLevelAccessType lowLevelAccessTarget)
        {
            // The string is parsed by DatatypeTokenKeyPath(string), so backslashes at either end
            // are trimmed before splitting.
            Add(new DatatypeTokenKeyPath(targetKey), targetStreamName, lowLevelAccessTarget);
        }

        DatatypeTargetViewInfo GetElement(int index) => this[index];

        // Nice readable output of a class instance.
        public override string ToString()
        {
            string output = string.Empty;

            for (int i = 0; i < Count; i++)
            {
                // Only the first entry gets a leading line break. Every entry is indented four
                // spaces and ends with a line break, and an empty collection yields an empty
                // string.
                output += ((i > 0) ? "    " : "\r\n    ") + this[i].TargetKeyPath?.ToString() + "|" + this[i].TargetStreamName + "|" + this[i].LowLevelAccessTarget + "\r\n";
            }

            return output;
        }
    }

    #endregion -- Class 'CollectionTargetViewInfo'
}
