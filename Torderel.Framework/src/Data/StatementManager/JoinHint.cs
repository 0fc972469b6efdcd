namespace Torderel.Framework.Data.StatementManager
{
    /// <summary>
    /// Hints for the join algorithm.
    /// </summary>
    public enum JoinHint
    {
        /// <summary>
        /// LOOP join.
        /// </summary>
        Loop = 0,

        /// <summary>
        /// HASH join.
        /// </summary>
        Hash = 1,

        /// <summary>
        /// MERGE join.
        /// </summary>
        Merge = 2,

        /// <summary>
        /// REMOTE join.
        /// </summary>
        Remote = 3,

        /// <summary>
        /// No join hint.
        /// </summary>
        Undefined = 4,
    }
}
