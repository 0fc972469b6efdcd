namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// This wraps an entry so the comparer can read it. The father gives the path of the key that
    /// holds it.
    /// </summary>
    internal class DbNodeLeafAsCompareNode : ICompareLeaf
    {
        public DbNodeAsCompareNode fatherDbNodeAsCompareNode;

        public DbNodeLeaf dbNodeLeaf
        {
            get;
            private set;
        }

        public DbNodeLeafAsCompareNode(DbNodeLeaf dbNodeLeaf, DbNodeAsCompareNode father)
        {
            this.dbNodeLeaf = dbNodeLeaf;
            fatherDbNodeAsCompareNode = father;
        }

        public string Name
        {
            get {
                return dbNodeLeaf.Name;
            }
        }

        public object Value
        {
            get {
                return dbNodeLeaf.Value;
            }
        }

        public string CompleteKeyPath
        {
            // An entry's CompleteKeyPath is the full path of the key that owns it, without the
            // entry name. The merge code uses this path directly as the key for SetEntry and
            // DeleteEntry.
            get { return fatherDbNodeAsCompareNode.CompleteKeyPath; }
        }

        public string KeyPath
        {
            // This throws NullReferenceException if the leaf was built without a father. The
            // ValidLeaves getter in DbNodeAsCompareNode always passes one.
            get { return fatherDbNodeAsCompareNode.KeyPath; }
        }
    }
}
