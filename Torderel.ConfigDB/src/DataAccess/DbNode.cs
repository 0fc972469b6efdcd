/*
 * Holds the configuration tree in memory as keys (DbNode) and their entries (DbNodeLeaf). Each
 * element carries a transaction state, and each key also carries a load state. Deleting only
 * changes the state, so the Valid*, Deleted* and Modified* views filter the same dictionaries. The
 * insert methods carry the "already in storage" status over when a stored element is replaced by
 * one made in memory. The extension methods turn null checks into Exists calls, which also work on
 * a null reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// A key of the in-memory configuration tree: its default value, its sub keys and its entries
    /// (leaves), each with a transaction state. Deleted children stay in the tree, marked, until
    /// the root writes the changes back; names compare case-insensitively like registry keys.
    /// </summary>
    internal class DbNode
    {
        public DbNode(string name, object value, TransactionState transactionState, DbNodeLoadState loadState)
            : this(name, value, transactionState, loadState, false)
        {
        }

        /// <summary>
        /// Parent is left null here and is set only by InsertSubNode. A node that was never
        /// inserted therefore counts as a root.
        /// </summary>
        public DbNode(string name, object value, TransactionState transactionState, DbNodeLoadState loadState, bool justInMemoryCreated)
        {
            Name = name;
            Value = value;
            CurrentTransactionState = transactionState;
            CurrentLoadState = loadState;
            IsJustInMemoryCreated = justInMemoryCreated;
            SubNodes = new Dictionary<string, DbNode>(StringComparer.OrdinalIgnoreCase);
            Leaves = new Dictionary<string, DbNodeLeaf>(StringComparer.OrdinalIgnoreCase);
        }

        public string Name { get; protected set; }

        /// <summary>Default value of the key.</summary>
        public object Value { get; set; }

        public DbNode Parent { get; private set; }

        public bool IsRoot
        {
            get { return Parent == null; }
        }

        /// <summary>True for a key created in memory that never was in the storage.</summary>
        public bool IsJustInMemoryCreated { get; private set; }

        protected internal TransactionState CurrentTransactionState { get; protected set; }

        protected internal DbNodeLoadState CurrentLoadState { get; protected set; }

        protected Dictionary<string, DbNode> SubNodes { get; private set; }

        protected Dictionary<string, DbNodeLeaf> Leaves { get; private set; }

        public bool IsMarkedAsDeleted
        {
            get { return CurrentTransactionState == TransactionState.Deleted; }
        }

        public bool IsNotMarkedAsDeleted
        {
            get { return !IsMarkedAsDeleted; }
        }

        public bool IsMarkedAsModified
        {
            get { return CurrentTransactionState == TransactionState.Modified; }
        }

        /// <summary>Sub keys must still be read from the storage.</summary>
        public bool IsSubKeysLoadingNeccessary
        {
            // True in both Idle and AllEntriesNotAllSubNodes. A key created only in memory has
            // nothing in storage, so it never needs loading.
            get { return CurrentLoadState != DbNodeLoadState.AllEntriesAllSubNodes && !IsJustInMemoryCreated; }
        }

        /// <summary>Entries must still be read from the storage.</summary>
        public bool IsEntriesLoadingNeccessary
        {
            // Entries count as loaded once the state leaves Idle, whichever of the two loaded
            // states follows.
            get { return CurrentLoadState == DbNodeLoadState.Idle && !IsJustInMemoryCreated; }
        }

        public IEnumerable<DbNode> ValidSubNodes
        {
            // ToList takes a snapshot, so a caller may insert or re-mark children while iterating
            // without breaking the dictionary's enumerator.
            get { return SubNodes.Values.Where(n => n.IsNotMarkedAsDeleted).ToList(); }
        }

        public IEnumerable<DbNode> DeletedSubNodes
        {
            get { return SubNodes.Values.Where(n => n.IsMarkedAsDeleted).ToList(); }
        }

        public IEnumerable<DbNodeLeaf> ValidLeaves
        {
            get { return Leaves.Values.Where(l => l.IsNotMarkedAsDeleted).ToList(); }
        }

        public IEnumerable<DbNodeLeaf> DeletedLeaves
        {
            get { return Leaves.Values.Where(l => l.IsMarkedAsDeleted).ToList(); }
        }

        public IEnumerable<DbNodeLeaf> ModifiedLeaves
        {
            get { return Leaves.Values.Where(l => l.IsMarkedAsModified).ToList(); }
        }

        public uint CountValidSubNodes
        {
            // Count yields a non-negative int, so the cast to uint cannot go negative.
            get { return (uint)SubNodes.Values.Count(n => n.IsNotMarkedAsDeleted); }
        }

        public uint CountValidLeaves
        {
            get { return (uint)Leaves.Values.Count(l => l.IsNotMarkedAsDeleted); }
        }

        public DbNode GetExistingChildNode(string name)
        {
            DbNode node;
            // Also returns a child marked as deleted; callers must check IsMarkedAsDeleted
            // themselves. No null guard is present, and Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            return SubNodes.TryGetValue(name, out node) ? node : null;
        }

        public DbNodeLeaf GetExistingLeaf(string name)
        {
            DbNodeLeaf leaf;
            // A null name yields null instead of reaching the dictionary. Deleted leaves are
            // returned like valid ones.
            return name != null && Leaves.TryGetValue(name, out leaf) ? leaf : null;
        }

        /// <summary>
        /// Adds a sub key. A key of the same name is replaced; with markModified the new key counts
        /// as a change to write.
        /// </summary>
        public void InsertSubNode(DbNode node, bool markModified)
        {
            DbNode existing;
            // Example: "Foo" was loaded from storage (flag false) and a new in-memory "FOO" (flag
            // true) replaces it, so the new node's flag is cleared. If the old key was itself
            // in-memory only, the new one keeps its flag.
            if (SubNodes.TryGetValue(node.Name, out existing) && !existing.IsJustInMemoryCreated && node.IsJustInMemoryCreated)
            {
                // The storage still holds the old key: the replacement must be written, not created.
                node.IsJustInMemoryCreated = false;
            }
            node.Parent = this;
            // Overwrites any child of the same case-insensitive name. The replaced node keeps its
            // Parent link but is no longer reachable from this key.
            SubNodes[node.Name] = node;
            if (markModified)
            {
                // Overrides whatever state the node came with, including Deleted.
                node.MarkAs(TransactionState.Modified);
            }
        }

        public void InsertLeaf(DbNodeLeaf leaf)
        {
            DbNodeLeaf existing;
            // Unlike InsertSubNode, the flag is cleared whatever the new leaf's own flag is. The
            // leaf's transaction state is left as given.
            if (Leaves.TryGetValue(leaf.Name, out existing) && !existing.IsJustInMemoryCreated)
            {
                leaf.IsJustInMemoryCreated = false;
            }
            Leaves[leaf.Name] = leaf;
        }

        public void MarkAs(TransactionState state)
        {
            CurrentTransactionState = state;
        }

        /// <summary>Marks every sub key and entry (recursively) with the state.</summary>
        public void MarkExistingChildrenAs(TransactionState state)
        {
            // Depth first, so descendants are marked before their parent. The node this is called
            // on keeps its own state.
            foreach (DbNode node in SubNodes.Values)
            {
                node.MarkExistingChildrenAs(state);
                node.MarkAs(state);
            }
            foreach (DbNodeLeaf leaf in Leaves.Values)
            {
                leaf.MarkAs(state);
            }
        }

        public void SetAsCompletelyLoaded()
        {
            // Unconditional, so this can also move a key straight from Idle to fully loaded.
            CurrentLoadState = DbNodeLoadState.AllEntriesAllSubNodes;
        }

        public void SetAsAllEntriesLoaded()
        {
            // Moves only out of Idle, so it never lowers a key that is already fully loaded.
            if (CurrentLoadState == DbNodeLoadState.Idle)
            {
                CurrentLoadState = DbNodeLoadState.AllEntriesNotAllSubNodes;
            }
        }

        /// <summary>True when the new value differs from the stored one (or the key is deleted).</summary>
        public bool IsNewValueMakesSence(object newValue)
        {
            // A deleted key accepts even an equal value: Value 5 with newValue 5 gives true while
            // the key is marked deleted, and false otherwise.
            return IsMarkedAsDeleted || !DbNodeLeaf.ValuesEqual(Value, newValue);
        }

        public override string ToString()
        {
            // Invariant culture keeps the text the same on every machine.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "DbNode {0} ({1}, {2})", Name, CurrentTransactionState, CurrentLoadState);
        }
    }

    /// <summary>An entry (name and value) of a key of the in-memory configuration tree.</summary>
    internal class DbNodeLeaf
    {
        public DbNodeLeaf(string name, object value, TransactionState transactionState)
            : this(name, value, transactionState, false)
        {
        }

        public DbNodeLeaf(string name, object value, TransactionState transactionState, bool justInMemoryCreated)
        {
            Name = name;
            Value = value;
            CurrentTransactionState = transactionState;
            IsJustInMemoryCreated = justInMemoryCreated;
        }

        public string Name { get; private set; }

        public object Value { get; set; }

        public bool IsJustInMemoryCreated { get; internal set; }

        public TransactionState CurrentTransactionState { get; private set; }

        public bool IsMarkedAsDeleted
        {
            get { return CurrentTransactionState == TransactionState.Deleted; }
        }

        public bool IsNotMarkedAsDeleted
        {
            get { return !IsMarkedAsDeleted; }
        }

        public bool IsMarkedAsModified
        {
            get { return CurrentTransactionState == TransactionState.Modified; }
        }

        public void MarkAs(TransactionState state)
        {
            CurrentTransactionState = state;
        }

        public bool IsNewValueMakesSence(object newValue)
        {
            // Same rule as for keys: a deleted leaf accepts any value, so writing it back undoes
            // the deletion.
            return IsMarkedAsDeleted || !ValuesEqual(Value, newValue);
        }

        internal static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null)
            {
                // Two nulls are equal; null against any value is not.
                return a == null && b == null;
            }
            var bytesA = a as byte[];
            var bytesB = b as byte[];
            if (bytesA != null || bytesB != null)
            {
                // Byte arrays compare by content. A byte[] against any other type is unequal.
                return bytesA != null && bytesB != null && bytesA.SequenceEqual(bytesB);
            }
            // The runtime types must match exactly: boxed int 1 and boxed long 1 differ, while two
            // boxed int 1 values are equal through Equals.
            return a.GetType() == b.GetType() && a.Equals(b);
        }

        public override string ToString()
        {
            // A null value prints as "Name=" with nothing after the equals sign.
            return Name + "=" + Value;
        }
    }

    /// <summary>Null checks of tree nodes, read as "the node exists".</summary>
    internal static class DbNodeExtensions
    {
        public static bool Exists(this DbNode node)
        {
            // Works as an extension method because it is allowed on a null reference.
            return node != null;
        }

        public static bool Exists(this DbNodeLeaf leaf)
        {
            return leaf != null;
        }
    }
}
