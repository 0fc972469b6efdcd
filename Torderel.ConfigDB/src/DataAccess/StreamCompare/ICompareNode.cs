using System.Collections.Generic;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    interface ICompareNode : ICompareLeaf
    {
        /// <summary>
        /// Only valid subnodes and leaves take part in the comparison.
        /// </summary>
        IEnumerable<ICompareNode> ValidSubNodes { get; }

        IEnumerable<ICompareLeaf> ValidLeaves { get; }
    }
}
