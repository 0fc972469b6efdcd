/*
 * Navigates the template tree by linear searches over the flat list. GetParent finds the parent.
 * GetParents repeats that up to the root. The sibling methods follow the next and previous unique
 * ids through GetTreeEntry. Every lookup scans from the start, so when ids occur twice, the first
 * matching entry wins.
 */
namespace Torderel.VGS.Data
{
    using System.Linq;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Vorlagenbaum: all tree entries in one flat list; the tree follows from the parent and
    /// sibling unique ids.
    /// </summary>
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [XmlRoot("vorlagentree")]
    public class TreeEntryList : InterfaceList<TreeEntry, ITreeEntry>, ITreeEntryList
    {
        /// <summary>
        /// Returns null for a null entry or one without a parent. Otherwise it matches the parent
        /// unique id first, and only when that finds nothing falls back to the numeric parent id,
        /// if one is set.
        /// </summary>
        public ITreeEntry GetParent(ITreeEntry treeEntry)
        {
            if (treeEntry == null || !treeEntry.HasParent)
            {
                return null;
            }

            return this.FirstOrDefault(t => t.TreeEntryUniqueID == treeEntry.TreeEntryParentUniqueID)
                   ?? (treeEntry.TreeEntryParentID == null ? null : this.FirstOrDefault(t => t.TreeEntryID == treeEntry.TreeEntryParentID));
        }

        /// <summary>
        /// The parent chain from the direct parent up to the root.
        /// </summary>
        public ITreeEntryList GetParents(ITreeEntry treeEntry)
        {
            var parents = new TreeEntryList();
            var parent = GetParent(treeEntry);
            // The Contains check ends the walk once an entry repeats. With a cycle where A's
            // parent is B and B's parent is A, GetParents(A) yields [B, A] instead of looping
            // forever.
            while (parent != null && !parents.Contains(parent))
            {
                parents.Add(parent);
                parent = GetParent(parent);
            }

            return parents;
        }

        public ITreeEntry GetTreeEntry(string treeEntryUniqueId)
        {
            // An exact, case-sensitive comparison; an id that matches nothing gives null.
            return this.FirstOrDefault(t => t.TreeEntryUniqueID == treeEntryUniqueId);
        }

        public ITreeEntry GetNextSibling(ITreeEntry treeEntry)
        {
            // The null-conditional access compared with true makes a null entry return null
            // instead of throwing.
            return treeEntry?.HasSuccessor == true ? GetTreeEntry(treeEntry.TreeEntryNextUniqueID) : null;
        }

        public ITreeEntry GetPreviousSibling(ITreeEntry treeEntry)
        {
            return treeEntry?.HasPredecessor == true ? GetTreeEntry(treeEntry.TreeEntryPrevUniqueID) : null;
        }
    }
}
