using System.Linq;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts
{
    public static class TreeEntryListExtensions
    {
        /// <summary>
        /// A null parent matches entries whose parent id is null, so it returns the root entries.
        /// </summary>
        public static ITreeEntryList GetChildren(this ITreeEntryList treeEntryList, ITreeEntry parent)
        {
            ITreeEntryList treeEntryChildrenList = new TreeEntryList();
            foreach (ITreeEntry treeEntryChild in treeEntryList.Where(c => c.TreeEntryParentUniqueID == parent?.TreeEntryUniqueID))
            {
                treeEntryChildrenList.Add(treeEntryChild);
            }
            return treeEntryChildrenList;
        }

        public static ITreeEntryList GetDecandants(this ITreeEntryList treeEntryList, ITreeEntry treeEntry)
        {
            return GetDecandants(treeEntryList, treeEntry, null);
        }

        
        /// <summary>
        /// Depth-first: each child is added before its own descendants, so the result lists every
        /// subtree in pre-order. A cycle in parent ids would recurse without end.
        /// </summary>
        private static ITreeEntryList GetDecandants(this ITreeEntryList treeEntryList, ITreeEntry treeEntry, ITreeEntryList descandantTreeEntryList)
        {
            descandantTreeEntryList = descandantTreeEntryList ?? new TreeEntryList();
            // Unlike GetChildren, a null entry here yields an empty list rather than the roots.
            if ((treeEntryList == null) || treeEntry == null)
            {
                return descandantTreeEntryList;
            }

            foreach (var child in treeEntryList.GetChildren(treeEntry))
            {
                descandantTreeEntryList.Add(child);
                treeEntryList.GetDecandants(child, descandantTreeEntryList);
            }

            return descandantTreeEntryList;
        }
    }
}
