using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;
using Torderel.VGS.Services.Interface;
using System.Linq;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Answers whether a tree entry is locked for editing or for viewing in a given tree entry
    /// list.
    /// </summary>
    public class SecurityQuery
    {
        private INukoLockManager nukoLockManager;

        private BusinessController BusinessController { get; }

        public SecurityQuery(BusinessController businessController)
        {
            BusinessController = businessController;
        }

        private INukoLockManager NukoLockManager
        {
            get
            {
                // The lock manager is fetched from the work item services on first use and then
                // cached. A null result is not cached, so it is looked up again on the next call.
                return nukoLockManager ?? (nukoLockManager = BusinessController.WorkItem.Services.Get<INukoLockManager>());
            }
        }

        public bool ExistsLockForEditing(ITreeEntry treeEntryItem, ITreeEntryList treeEntryListDb)
        {
            if (treeEntryItem == null || treeEntryListDb == null)
            {
                return false;
            }

            // Without a lock manager every entry counts as locked. Null arguments, by contrast,
            // count as not locked.
            if (NukoLockManager == null)
            {
                return true;
            }

            // The list is cast with "as", so a list that is not a TreeEntryList is passed on as
            // null.
            return NukoLockManager.GetLockedTreeIDsForEditing(treeEntryListDb as TreeEntryList).Contains(treeEntryItem.TreeEntryID);
        }

        public bool ExistsLockForShowing(ITreeEntry treeEntryItem, ITreeEntryList treeEntryListDb)
        {
            if (treeEntryItem == null || treeEntryListDb == null)
            {
                return false;
            }

            if (NukoLockManager == null)
            {
                return true;
            }

            return NukoLockManager.GetLockedTreeIDsForShowing(treeEntryListDb as TreeEntryList).Contains(treeEntryItem.TreeEntryID);
        }
    }
}
