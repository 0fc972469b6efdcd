using Torderel.Framework.Diagnostics;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.Services.Interface;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Adds imported tree entries under the parent or after the previous sibling they map to, and
    /// renames entries that already exist.
    /// </summary>
    public class TreeUpdater
    {
        private ITreeEntrySupplier treeEntrySupplier;

        protected ITreeEntrySupplier TreeEntrySupplier
        {
            get
            {
                return treeEntrySupplier ??
                       (treeEntrySupplier = BusinessController.TreeEntrySupplier);
            }
        }

        private BusinessController BusinessController { get; }

        public TreeUpdater(BusinessController businessController)
        {
            BusinessController = businessController;

            // The constructor already resolves and initializes the supplier, so a business
            // controller with a work item is needed at once.
            TreeEntrySupplier.Initialize();
        }

        public IResponseContainer AddTreeEntry(ImporterItem importerItem, IDictionary<string, string> oldGuidNewGuidDictionary)
        {
            Guard.ArgumentNotNull(importerItem, "importerItem");
            Guard.ArgumentNotNull(oldGuidNewGuidDictionary, "oldGuidNewGuidDictionary");

            // The tree is read again (after saving what is pending), so that the neighbours this
            // entry is linked to are saved as they stand now, with the versions the import has
            // stored since, not from an older copy.
            TreeEntrySupplier.SaveModifications();
            TreeEntrySupplier.Initialize();

            IResponseContainer rsp;

            var newlyCreated = importerItem.NewlyCreated;
            var treeEntryItem = importerItem.TreeEntryItemToImport;
            var treeEntryParent = CalcParent(treeEntryItem, oldGuidNewGuidDictionary, importerItem.AsCopy);
            var treeEntryPrevSibling = CalcPrevSibling(treeEntryItem, oldGuidNewGuidDictionary, importerItem.AsCopy);
            // For newly created entries, immediate saving is switched off so that the unique IDs
            // can be set on the created entry before one explicit save. If an add throws,
            // immediate saving stays off.
            if (newlyCreated)
            {
                TreeEntrySupplier.SaveModificationsImmediately = false;
            }
            // Folder flag 1 wins over a process ID. Entries that are neither become link entries.
            if (treeEntryItem.TreeEntryFolderKZ == 1)
            {
                rsp = AddFolderTreeEntry(treeEntryParent, treeEntryPrevSibling, treeEntryItem, newlyCreated);
            }
            else if (treeEntryItem.ProcessID != null)
            {
                rsp = AddProcessTreeEntry(treeEntryParent, treeEntryPrevSibling, treeEntryItem, newlyCreated);
            }
            else
            {
                rsp = AddLinkTreeEntry(treeEntryParent, treeEntryPrevSibling, treeEntryItem, newlyCreated);
            }
            if (newlyCreated)
            {
                TreeEntrySupplier.SaveModifications();
                TreeEntrySupplier.SaveModificationsImmediately = true;
            }
            return rsp;
        }

        public static bool CanRename(ImporterItem importerItem)
        {
            // Renaming only applies when a matching database entry exists and the name differs.
            // The item to import must be set in that case.
            return importerItem?.TreeEntryDB != null &&
                   importerItem.TreeEntryDB.TreeEntryName != importerItem.TreeEntryItemToImport.TreeEntryName;
        }

        public void RenameTreeEntry(ImporterItem importerItem)
        {
            if (CanRename(importerItem))
            {
                var treeEntry = TreeEntrySupplier.GetTreeEntries().AffectedTreeEntries.GetTreeEntry(importerItem.TreeEntryDB.TreeEntryUniqueID);
                TreeEntrySupplier.Rename(treeEntry, importerItem.TreeEntryItemToImport.TreeEntryName);
            }
        }

        private IResponseContainer AddLinkTreeEntry(ITreeEntry treeEntryParent, ITreeEntry treeEntryPrevSibling, ITreeEntry treeEntry, bool isNewlyCreated)
        {
            IResponseContainer rsp;
            var callingFunctionValue = treeEntry.TreeCallingFunction.GetFunctionParameterValue(Core.VGSParameterKeys.LINK);

            // Without a previous sibling, the entry becomes a child of the parent. Otherwise it is
            // inserted after the sibling, which may be null when neither is found.
            if (treeEntryParent != null && treeEntryPrevSibling == null)
            {
                rsp = TreeEntrySupplier.CreateChildLinkTreeEntry(treeEntry.TreeEntryName, callingFunctionValue, treeEntryParent);
            }
            else
            {
                rsp = TreeEntrySupplier.CreateLinkTreeEntry(treeEntry.TreeEntryName, callingFunctionValue, treeEntryPrevSibling);
            }
            if (isNewlyCreated)
            {
                // A newly created entry keeps the unique ID of the import, so later imports can
                // map to it again.
                rsp.CreatedTreeEntry.TreeEntryUniqueID = treeEntry.TreeEntryUniqueID;
            }
            return rsp;
        }

        private IResponseContainer AddProcessTreeEntry(ITreeEntry treeEntryParent, ITreeEntry treeEntryPrevSibling, ITreeEntry treeEntry, bool isNewlyCreated)
        {
            IResponseContainer rsp;

            if (treeEntryParent != null && treeEntryPrevSibling == null)
            {
                rsp = TreeEntrySupplier.CreateChildProcessTreeEntry(treeEntry.TreeEntryName, treeEntryParent);
            }
            else
            {
                rsp = TreeEntrySupplier.CreateProcessTreeEntry(treeEntry.TreeEntryName, treeEntryPrevSibling);
            }
            if (isNewlyCreated)
            {
                rsp.CreatedTreeEntry.TreeEntryUniqueID = treeEntry.TreeEntryUniqueID;
                rsp.CreatedTreeEntry.ProcessUniqueID = treeEntry.ProcessUniqueID;
            }
            return rsp;
        }

        private IResponseContainer AddFolderTreeEntry(ITreeEntry treeEntryParent, ITreeEntry treeEntryPrevSibling, ITreeEntry treeEntry, bool isNewlyCreated)
        {
            IResponseContainer rsp;

            if (treeEntryParent != null && treeEntryPrevSibling == null)
            {
                rsp = TreeEntrySupplier.CreateChildFolderTreeEntry(treeEntry.TreeEntryName, treeEntryParent);
            }
            else
            {
                rsp = TreeEntrySupplier.CreateFolderTreeEntry(treeEntry.TreeEntryName, treeEntryPrevSibling);
            }
            if (isNewlyCreated)
            {
                rsp.CreatedTreeEntry.TreeEntryUniqueID = treeEntry.TreeEntryUniqueID;
            }
            return rsp;
        }

        /// <summary>
        /// Old IDs are mapped to new ones through the dictionary. If no mapped parent is found but
        /// the old parent ID occurs in the tree, or the mapped parent is a "(Kopie)" entry while
        /// not importing as a copy, the entry's own parent in the current tree is used instead.
        /// </summary>
        private ITreeEntry CalcParent(ITreeEntry treeEntry, IDictionary<string, string> oldGuidNewGuidDictionary, bool isTreeEntryCopied)
        {
            ITreeEntry treeEntryParent = null;
            if (treeEntry.TreeEntryParentUniqueID != null && oldGuidNewGuidDictionary != null &&
                oldGuidNewGuidDictionary.ContainsKey(treeEntry.TreeEntryParentUniqueID))
            {
                treeEntryParent = TreeEntrySupplier.GetTreeEntries().AffectedTreeEntries.GetTreeEntry(oldGuidNewGuidDictionary[treeEntry.TreeEntryParentUniqueID]);
            }

            if ((treeEntryParent == null && IsParentInTree(treeEntry.TreeEntryParentUniqueID)) ||
                (treeEntryParent != null && treeEntryParent.TreeEntryName.Contains("(Kopie)") && !isTreeEntryCopied))
            {
                treeEntryParent = TreeEntrySupplier.GetTreeEntries().AffectedTreeEntries.GetParent(treeEntry);
            }
            return treeEntryParent;
        }

        private ITreeEntry CalcPrevSibling(ITreeEntry treeEntry, IDictionary<string, string> oldGuidNewGuidDictionary, bool isTreeEntryCopied)
        {
            ITreeEntry treeEntryPrevSibling = null;
            if (treeEntry.TreeEntryPrevUniqueID != null && oldGuidNewGuidDictionary != null &&
                oldGuidNewGuidDictionary.ContainsKey(treeEntry.TreeEntryPrevUniqueID))
            {
                treeEntryPrevSibling = TreeEntrySupplier.GetTreeEntries().AffectedTreeEntries.GetTreeEntry(oldGuidNewGuidDictionary[treeEntry.TreeEntryPrevUniqueID]);
            }

            // Outside a copy, a mapped sibling under a different parent is replaced by the entry
            // found under the old sibling ID, which may be null.
            if (treeEntryPrevSibling != null && treeEntryPrevSibling.TreeEntryParentUniqueID != treeEntry.TreeEntryParentUniqueID && !isTreeEntryCopied)
            {
                treeEntryPrevSibling = TreeEntrySupplier.GetTreeEntries().AffectedTreeEntries.GetTreeEntry(treeEntry.TreeEntryPrevUniqueID);
            }
            return treeEntryPrevSibling;
        }

        private bool IsParentInTree(string treeEntryTreeEntryParentUniqueId)
        {
            return TreeEntrySupplier.GetTreeEntries().AffectedTreeEntries.Any(treeEntry => treeEntry.TreeEntryUniqueID == treeEntryTreeEntryParentUniqueId || (treeEntry.HasParent && treeEntry.TreeEntryParentUniqueID == treeEntryTreeEntryParentUniqueId));
        }
    }
}
