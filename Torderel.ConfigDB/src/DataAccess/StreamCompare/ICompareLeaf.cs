namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    interface ICompareLeaf
    {
        /// <summary>
        /// CompleteKeyPath includes the key path as well as the leaf name.
        /// </summary>
        string Name { get; }

        object Value { get; }

        string KeyPath { get; }

        string CompleteKeyPath { get; }
    }
}
