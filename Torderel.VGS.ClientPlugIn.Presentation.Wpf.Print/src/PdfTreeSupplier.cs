using System.Linq;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.ClientPlugIn.Presentation.Interface;
using Torderel.VGS.DataContracts;
using Torderel.VGS.DataContracts.Data;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print
{
    public static class PdfTreeSupplier
    {
        /// <summary>
        /// True if any descendant's process ID matches a print item whose checklist has a process.
        /// </summary>
        static bool DecandantsTreeItemsContainsPrintItem(ITreeEntry treeEntry, ITreeEntryList treeEntryList, PrintItems printItems)
        {
            foreach (var treeEntryDescandant in treeEntryList.GetDecandants(treeEntry))
            {
                if (printItems.FirstOrDefault(p => p.Checkliste.Process?.UniqueID == treeEntryDescandant.ProcessUniqueID) != null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the outline node for one tree entry and advances pageNumber past the pages it
        /// covers. A printed entry becomes a leaf and its children are not visited. An entry with a
        /// printed descendant becomes a group node that starts at the current page and then
        /// recurses. Otherwise it returns null and pageNumber stays unchanged.
        /// </summary>
        private static OutlineItem CreateOutlineItemFromTreeEntry(ITreeEntry treeEntry, ITreeEntryList treeEntryList, PrintItems printItems, OutlineItem parentOutlineItem, ref int pageNumber)
        {
            var printItem = printItems.FirstOrDefault(p => p.Checkliste.Process != null && p.Checkliste.Process.UniqueID == treeEntry.ProcessUniqueID);
            if (printItem != null)
            {
                var outlineItem = new OutlineItem()
                {
                    DestinationPageNumber = pageNumber,
                    Title = treeEntry.TreeEntryName
                };

                // parentOutlineItem is null only for root entries, and GetPdfTree adds those
                // itself.
                parentOutlineItem?.OutlineItems.Add(outlineItem);
                // Page numbers depend on the order of the calls, so the tree has to be walked in
                // the same order the checklists appear in the combined document.
                pageNumber += printItem.PageCount;

                return outlineItem;
            }

           // Prüfung ob einer der Nachkommen im zu druckenden Checklisten enthalten ist.
           if (DecandantsTreeItemsContainsPrintItem(treeEntry, treeEntryList, printItems))
           {
               // A group node takes the page of its first printed descendant, because no pages
               // have been counted for it yet.
               var outlineItem = new OutlineItem()
               {
                   DestinationPageNumber = pageNumber,
                   Title = treeEntry.TreeEntryName
               };

               parentOutlineItem?.OutlineItems.Add(outlineItem);
                
               foreach (var treeEntryChild in treeEntryList.GetChildren(treeEntry))
               {
                   CreateOutlineItemFromTreeEntry(treeEntryChild, treeEntryList, printItems, outlineItem, ref pageNumber);
               }

               return outlineItem;                
           }

            return null;
        }

        /// <summary>
        /// Returns an empty tree if the controller is not a WpfController or has no tree entries.
        /// Page numbering starts at 1 and runs on across all root entries.
        /// </summary>
        public static PdfTree GetPdfTree(PrintItems printItems, IWpfController wpfController)
        {
            var treeEntryList = (wpfController.GetWpfController() as WpfController)
                                      ?.BusinessController.TreeEntries.TreeEntryList;

            var pdfTree = new PdfTree();

            if (treeEntryList != null)
            {
                var pageNumber = 1;

                // Root entries are the ones with a null or empty parent ID.
                foreach (var treeEntry in treeEntryList.Where(x => string.IsNullOrEmpty(x.TreeEntryParentUniqueID)))
                {
                    var outlineItem = CreateOutlineItemFromTreeEntry(treeEntry, treeEntryList, printItems, null, ref pageNumber);

                    if (outlineItem != null)
                        pdfTree.OutlineItems.Add(outlineItem);
                }
            }

            return pdfTree;
        }
    }
}
