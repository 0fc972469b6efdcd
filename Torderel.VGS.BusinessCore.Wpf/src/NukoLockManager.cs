using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.VGS.Data;
using Torderel.VGS.Services.Interface;

namespace Torderel.VGS.BusinessCore.Wpf
{
    /// <summary>
    /// Implements the lock manager of the checklists from the tree entries' lock flags, as the tree reads them
    /// (TreeEntrySupplier.IsTreeEntryNukoActionLockedForTreeEntry): an entry locked for showing is locked for every
    /// action, one locked for editing for every action but showing. The flags are read from the given list each time.
    /// </summary>
    [Service(typeof(INukoLockManager))]
    public class NukoLockManager : INukoLockManager
    {
        /// <inheritdoc />
        public HashSet<int> GetLockedTreeIDsForEditing(TreeEntryList treeEntryList)
        {
            return Ids(treeEntryList, t => t.TreeLockShowKZ != 0 || t.TreeLockEditKZ != 0);
        }

        /// <inheritdoc />
        public HashSet<int> GetLockedTreeIDsForEditing(TreeEntryList treeEntryList, bool forceRefresh)
        {
            return this.GetLockedTreeIDsForEditing(treeEntryList);
        }

        /// <inheritdoc />
        public HashSet<int> GetLockedTreeIDsForShowing(TreeEntryList treeEntryList)
        {
            return Ids(treeEntryList, t => t.TreeLockShowKZ != 0);
        }

        /// <inheritdoc />
        public HashSet<int> GetLockedTreeIDsForShowing(TreeEntryList treeEntryList, bool forceRefresh)
        {
            return this.GetLockedTreeIDsForShowing(treeEntryList);
        }

        /// <inheritdoc />
        public bool IsTreeIDLockedForShowing(TreeEntryList treeEntryList)
        {
            return this.GetLockedTreeIDsForShowing(treeEntryList).Count > 0;
        }

        private static HashSet<int> Ids(TreeEntryList treeEntryList, Func<TreeEntry, bool> locked)
        {
            return new HashSet<int>(treeEntryList?.Where(locked).Select(t => t.TreeEntryID) ?? Enumerable.Empty<int>());
        }
    }
}
