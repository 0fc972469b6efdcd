using System.Collections.Generic;

using Torderel.VGS.Data;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Returns the IDs of locked tree entries, split into locks for editing and locks for showing.
    /// </summary>
    public interface INukoLockManager
    {
        #region Methods

        HashSet<int> GetLockedTreeIDsForEditing(TreeEntryList treeEntryList);

        /// <summary>
        /// With forceRefresh set, the lock set is fetched again rather than reused.
        /// </summary>
        HashSet<int> GetLockedTreeIDsForEditing(TreeEntryList treeEntryList, bool forceRefresh);

        HashSet<int> GetLockedTreeIDsForShowing(TreeEntryList treeEntryList);

        HashSet<int> GetLockedTreeIDsForShowing(TreeEntryList treeEntryList, bool forceRefresh);

        /// <summary>
        /// Returns a single yes or no for the whole list instead of a set of IDs.
        /// </summary>
        bool IsTreeIDLockedForShowing(TreeEntryList treeEntryList);

        #endregion Methods
    }
}
