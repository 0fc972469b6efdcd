/*
 * Keeps an in-memory list of tree entries, where siblings form a two-way chain under a parent
 * reference. Every link is kept both by unique id and by numeric id. A public edit first resolves
 * its arguments through Find to the entries held here, then rewires neighbours with Link and
 * Unlink. It records each touched entry in modified and each pending process in newProcesses, then
 * calls Changed. SaveModifications is the only method that writes tree entries, so an edit made
 * before Initialize works on an empty tree.
 */
namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.Services.Interface;

    /// <summary>
    /// Edits the process tree (folders, processes, links) kept in the VGS database, for the tree
    /// view and the import where no remote tree service is registered. The tree is held in memory
    /// from Initialize on; new entries get temporary negative ids and their sibling and parent
    /// links by unique id. Changes are saved at once, or, with SaveModificationsImmediately off,
    /// by SaveModifications; a new process entry creates its process (version 1 in work) under the
    /// process unique id the entry has at that moment.
    /// </summary>
    public class TreeEntrySupplier : ITreeEntrySupplier
    {
        /// <summary>
        /// These default names are used by the create overloads that take no name.
        /// </summary>
        private const string NewFolderName = "Neuer Ordner";
        private const string NewProcessName = "Neuer Ablauf";

        private readonly DataController dataController;
        /// <summary>
        /// Holds the entries the next save will write. Initialize and every finished save clear it.
        /// </summary>
        private readonly HashSet<TreeEntry> modified = new HashSet<TreeEntry>();
        /// <summary>
        /// Maps each new process entry to the process that still has to be inserted. The entry's
        /// ProcessID stays 0 until SaveModifications runs.
        /// </summary>
        private readonly Dictionary<TreeEntry, Process> newProcesses = new Dictionary<TreeEntry, Process>();
        private TreeEntryList tree = new TreeEntryList();
        /// <summary>
        /// This value is decremented before use, so the first new entry gets -1 and the next -2.
        /// Initialize does not reset it, so temporary ids never repeat within one supplier.
        /// </summary>
        private int lastTemporaryId;

        public TreeEntrySupplier(DataController dataController)
        {
            this.dataController = dataController;
            // With this default, every edit is written at once through Changed.
            this.SaveModificationsImmediately = true;
        }

        public bool SaveModificationsImmediately { get; set; }

        #region create

        /// <summary>
        /// The entry is added after the last root entry. On an empty root level, LastChild returns
        /// null and the entry becomes the first one.
        /// </summary>
        public IResponseContainer CreateFolderTreeEntry(string name) => this.Add(this.NewFolder(name), null, this.LastChild(null));

        public IResponseContainer CreateFolderTreeEntry(ITreeEntry previous) => this.CreateFolderTreeEntry(NewFolderName, previous);

        /// <summary>
        /// The new entry goes right after previous, in previous's parent. If previous is not found,
        /// both parent and previous are null, so the entry becomes the first root entry.
        /// </summary>
        public IResponseContainer CreateFolderTreeEntry(string name, ITreeEntry previous) => this.Add(this.NewFolder(name), this.ParentOf(previous), this.Find(previous));

        public IResponseContainer CreateChildFolderTreeEntry(ITreeEntry parent) => this.CreateChildFolderTreeEntry(NewFolderName, parent);

        /// <summary>
        /// If the parent is not found, Find gives null and the entry is appended at root level.
        /// </summary>
        public IResponseContainer CreateChildFolderTreeEntry(string name, ITreeEntry parent) => this.Add(this.NewFolder(name), this.Find(parent), this.LastChild(this.Find(parent)));

        public IResponseContainer CreateProcessTreeEntry(string name) => this.AddProcess(name, null, this.LastChild(null), null);

        public IResponseContainer CreateProcessTreeEntry(ITreeEntry previous) => this.CreateProcessTreeEntry(NewProcessName, previous);

        public IResponseContainer CreateProcessTreeEntry(string name, ITreeEntry previous) => this.AddProcess(name, this.ParentOf(previous), this.Find(previous), null);

        public IResponseContainer CreateChildProcessTreeEntry(ITreeEntry parent) => this.CreateChildProcessTreeEntry(NewProcessName, parent);

        public IResponseContainer CreateChildProcessTreeEntry(string name, ITreeEntry parent) => this.AddProcess(name, this.Find(parent), this.LastChild(this.Find(parent)), null);

        /// <summary>
        /// The copy's name is the source name with a suffix, for example "Ablauf A" becomes "Ablauf
        /// A (Kopie)". AddProcess loads the source's process content.
        /// </summary>
        public IResponseContainer CreateProcessCopy(ITreeEntry source, ITreeEntry previous) => this.AddProcess(source.TreeEntryName + " (Kopie)", this.ParentOf(previous), this.Find(previous), source);

        public IResponseContainer CreateChildProcessCopy(ITreeEntry source, ITreeEntry parent) => this.AddProcess(source.TreeEntryName + " (Kopie)", this.Find(parent), this.LastChild(this.Find(parent)), source);

        /// <summary>
        /// A link entry carries a calling function and no process.
        /// </summary>
        public IResponseContainer CreateLinkTreeEntry(string name, string targetPath) => this.Add(NewLink(name, targetPath), null, this.LastChild(null));

        public IResponseContainer CreateLinkTreeEntry(string name, string targetPath, ITreeEntry previous) => this.Add(NewLink(name, targetPath), this.ParentOf(previous), this.Find(previous));

        public IResponseContainer CreateChildLinkTreeEntry(string name, string targetPath, ITreeEntry parent) => this.Add(NewLink(name, targetPath), this.Find(parent), this.LastChild(this.Find(parent)));

        #endregion create

        #region read

        public IResponseContainer GetTreeEntries() => this.GetTreeEntries(VgsTreeFilter.All);

        /// <summary>
        /// The tree; Released keeps the entries with a released process, InWork those with a
        /// version in work (folders and links always).
        /// </summary>
        public IResponseContainer GetTreeEntries(VgsTreeFilter treeFilter)
        {
            var result = new ResponseContainer();
            // Entries without a process unique id (folders and links) always pass the filter. For
            // example, an entry with released version 3 and nothing in work is kept by Released
            // and dropped by InWork.
            foreach (var entry in this.tree.Where(e => e.ProcessUniqueID == null
                                                       || treeFilter == VgsTreeFilter.All
                                                       || (treeFilter == VgsTreeFilter.Released && e.ProcessVersionReleased != null)
                                                       || (treeFilter == VgsTreeFilter.InWork && e.ProcessVersionInWork != null)))
            {
                result.AddAffectedTreeEntry(entry);
            }

            return result;
        }

        public ITreeEntry Reload(ITreeEntry treeEntry)
        {
            // Initialize drops all unsaved changes and pending new processes before the entry is
            // looked up again by unique id.
            this.Initialize();
            return this.tree.GetTreeEntry(treeEntry?.TreeEntryUniqueID);
        }

        public void Initialize()
        {
            // If the data controller returns anything other than a TreeEntryList, the tree becomes
            // empty.
            this.tree = this.dataController.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()) as TreeEntryList ?? new TreeEntryList();
            this.modified.Clear();
            this.newProcesses.Clear();
        }

        #endregion read

        #region change

        /// <summary>
        /// Creates the processes of new process entries, then saves the changed entries; new
        /// entries take the ids the database gives them, and the links to them follow.
        /// </summary>
        public void SaveModifications()
        {
            // Processes are inserted first, so each new entry carries its real ProcessID and
            // version before the tree entries are saved. The loop runs over a copy because
            // newProcesses is cleared afterwards.
            foreach (var pair in this.newProcesses.ToList())
            {
                var process = pair.Value;
                // The entry's process unique id wins when it is set. In either case, the entry and
                // the process agree afterwards.
                process.UniqueID = pair.Key.ProcessUniqueID ?? process.UniqueID;
                pair.Key.ProcessUniqueID = process.UniqueID;
                this.dataController.SaveProcess(new Dictionary<VGSParameterKeys, string>
                {
                    { VGSParameterKeys.Process, DataSerializer.Serialize(new ProcessList { process }) },
                    { VGSParameterKeys.ModifyAction, "Insert" }
                });
                // The newest stored version gives the database id. First throws if no descriptor
                // comes back for the unique id.
                var descriptor = this.dataController.GetProcessDescriptors(new List<string> { process.UniqueID }).OrderByDescending(d => d.Version).First();
                process.ProcessID = descriptor.ProcessID;
                pair.Key.ProcessID = descriptor.ProcessID;
                pair.Key.ProcessVersionInWork = descriptor.Version;
            }

            this.newProcesses.Clear();
            // With nothing modified, only the process inserts above have happened.
            if (this.modified.Count == 0)
            {
                return;
            }

            var changed = this.modified.ToList();
            this.dataController.SaveTreeEntryList(ListOf(changed));

            // The database numbers new entries; their ids and the links to them are taken over.
            var stored = this.dataController.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>());
            var renumbered = false;
            // Entries are matched to stored ones by unique id. For example, a new entry with id -1
            // that the database stored as 57 takes 57. Deleted entries are skipped.
            foreach (var entry in this.tree.Where(e => e.TreeModifyAction != "Delete"))
            {
                var storedEntry = stored.GetTreeEntry(entry.TreeEntryUniqueID);
                if (storedEntry != null && storedEntry.TreeEntryID != entry.TreeEntryID)
                {
                    entry.TreeEntryID = storedEntry.TreeEntryID;
                    renumbered = true;
                }
            }

            // The numeric links are rebuilt from the unique-id links. For example, a sibling whose
            // NextID still says -1 gets 57. Only entries whose parent, previous or next id
            // actually changed are saved a second time.
            if (renumbered)
            {
                var relinked = new List<TreeEntry>();
                foreach (var entry in this.tree)
                {
                    var before = Tuple.Create(entry.TreeEntryParentID, entry.TreeEntryPrevID, entry.TreeEntryNextID);
                    entry.TreeEntryParentID = this.tree.GetTreeEntry(entry.TreeEntryParentUniqueID)?.TreeEntryID;
                    entry.TreeEntryPrevID = this.tree.GetTreeEntry(entry.TreeEntryPrevUniqueID)?.TreeEntryID;
                    entry.TreeEntryNextID = this.tree.GetTreeEntry(entry.TreeEntryNextUniqueID)?.TreeEntryID;
                    if (!before.Equals(Tuple.Create(entry.TreeEntryParentID, entry.TreeEntryPrevID, entry.TreeEntryNextID)))
                    {
                        relinked.Add(entry);
                    }
                }

                if (relinked.Count > 0)
                {
                    this.dataController.SaveTreeEntryList(ListOf(relinked));
                }
            }

            // Deleted entries leave memory only here, after the database has been written.
            foreach (var entry in this.tree.Where(e => e.TreeModifyAction == "Delete").ToList())
            {
                this.tree.Remove(entry);
            }

            // Clearing the action lets the next edit mark the entry as Update through Modify.
            foreach (var entry in this.tree)
            {
                entry.TreeModifyAction = null;
            }

            this.modified.Clear();
        }

        /// <summary>
        /// Deletes the entry with all entries below it.
        /// </summary>
        public IResponseContainer DeleteTreeEntry(ITreeEntry treeEntry)
        {
            // An unknown entry gives an empty response and changes nothing.
            var entry = this.Find(treeEntry);
            var result = new ResponseContainer();
            if (entry == null)
            {
                return result;
            }

            // Only the top entry is taken out of its sibling chain. The entries below it keep
            // their links to one another, but all of them are marked Delete, which Children skips.
            this.Unlink(entry);
            foreach (var deleted in new[] { entry }.Concat(this.tree.GetDecandants(entry).Cast<TreeEntry>()))
            {
                deleted.TreeModifyAction = "Delete";
                this.modified.Add(deleted);
                result.AddAffectedTreeEntry(deleted);
            }

            this.Changed();
            return result;
        }

        public bool MoveTreeEntryBelowSibling(ITreeEntry treeEntry, ITreeEntry sibling)
        {
            // The entry goes right after the sibling, in the sibling's parent.
            return this.Move(treeEntry, this.ParentOf(sibling), this.Find(sibling));
        }

        public bool MoveTreeEntryAboveSibling(ITreeEntry treeEntry, ITreeEntry sibling)
        {
            var target = this.Find(sibling);
            // The sibling's current predecessor becomes previous. Without one, Move gets null and
            // links the entry first, with the sibling as next. An unknown sibling gives false.
            return target != null && this.Move(treeEntry, this.ParentOf(target), this.tree.GetTreeEntry(target.TreeEntryPrevUniqueID) as TreeEntry, target);
        }

        public bool MoveTreeEntryAsChild(ITreeEntry treeEntry, ITreeEntry parent)
        {
            var target = this.Find(parent);
            // The entry is appended as the last child. An unknown parent gives false.
            return target != null && this.Move(treeEntry, target, this.LastChild(target));
        }

        /// <summary>
        /// False when the entry is locked for editing.
        /// </summary>
        public bool CanEditTreeEntry(ITreeEntry treeEntry)
        {
            // Only a zero edit lock allows editing, and a null entry is never editable.
            return treeEntry != null && treeEntry.TreeLockEditKZ == 0;
        }

        /// <summary>
        /// Makes a version in work of the entry's released process (the next version).
        /// </summary>
        public bool SetProcessInWork(ITreeEntry treeEntry)
        {
            var entry = this.Find(treeEntry);
            // The entry must have a stored process id and must not be locked for editing.
            if (entry?.ProcessID == null || !this.CanEditTreeEntry(entry))
            {
                return false;
            }

            // An entry that already has a version in work returns true without saving anything.
            if (entry.ProcessVersionInWork != null)
            {
                return true;
            }

            // The released version is loaded, or version 0 when there is none. A missing process
            // gives false.
            var process = this.dataController.GetProcess(entry.ProcessID.Value, entry.ProcessVersionReleased ?? 0, false) as Process;
            if (process == null)
            {
                return false;
            }

            // For example, released version 2 leads to a new version 3, saved with status 0 and
            // action InWork.
            process.Version++;
            process.Status = 0;
            this.SaveProcess(process, "InWork");
            entry.ProcessVersionInWork = process.Version;
            this.Modify(entry);
            this.Changed();
            return true;
        }

        /// <summary>
        /// Releases the entry's version in work.
        /// </summary>
        public bool SetProcessReleased(ITreeEntry treeEntry)
        {
            var entry = this.Find(treeEntry);
            // Only a version in work can be released. The edit lock is not checked here.
            if (entry?.ProcessID == null || entry.ProcessVersionInWork == null)
            {
                return false;
            }

            var process = this.dataController.GetProcess(entry.ProcessID.Value, entry.ProcessVersionInWork.Value, false) as Process;
            if (process == null)
            {
                return false;
            }

            // The loaded version becomes the released one and the in-work reference is cleared.
            // For example, in work 3 becomes released 3 with nothing in work.
            this.SaveProcess(process, "Release");
            entry.ProcessVersionReleased = process.Version;
            entry.ProcessVersionInWork = null;
            this.Modify(entry);
            this.Changed();
            return true;
        }

        public bool SetVisibility(ITreeEntry treeEntry, bool value)
        {
            var entry = this.Find(treeEntry);
            if (entry == null)
            {
                return false;
            }

            // The bool is stored as the flag 1 or 0.
            entry.TreeEntryVisibleKZ = value ? 1 : 0;
            this.Modify(entry);
            this.Changed();
            return true;
        }

        public bool Rename(ITreeEntry treeEntry, string value)
        {
            var entry = this.Find(treeEntry);
            // A null or empty name is refused.
            if (entry == null || string.IsNullOrEmpty(value))
            {
                return false;
            }

            entry.TreeEntryName = value;
            this.Modify(entry);
            this.Changed();
            return true;
        }

        /// <summary>
        /// Drops the version in work; the released version stays valid.
        /// </summary>
        public bool UndoProcess(ITreeEntry treeEntry)
        {
            var entry = this.Find(treeEntry);
            // Undo is refused unless a released version remains to fall back on. Only the entry's
            // reference is cleared; no process is saved or deleted here.
            if (entry?.ProcessVersionInWork == null || entry.ProcessVersionReleased == null)
            {
                return false;
            }

            entry.ProcessVersionInWork = null;
            this.Modify(entry);
            this.Changed();
            return true;
        }

        /// <summary>
        /// No action is locked for the whole tree (locks are kept per entry).
        /// </summary>
        public bool IsTreeEntryNukoActionLocked(TreeEntryNukoAction nukoAction)
        {
            return false;
        }

        /// <summary>
        /// An entry locked for showing locks every action, one locked for editing every action
        /// but showing a version.
        /// </summary>
        public bool IsTreeEntryNukoActionLockedForTreeEntry(ITreeEntry treeEntry, TreeEntryNukoAction nukoAction)
        {
            // A null entry is never locked. A show lock locks every action. An edit lock without a
            // show lock locks every action except ShowProcessVersion.
            return treeEntry != null
                   && (treeEntry.TreeLockShowKZ != 0 || (treeEntry.TreeLockEditKZ != 0 && nukoAction != TreeEntryNukoAction.ShowProcessVersion));
        }

        #endregion change

        /// <summary>
        /// Wraps the entries in the list type that SaveTreeEntryList expects.
        /// </summary>
        private static TreeEntryList ListOf(IEnumerable<TreeEntry> entries)
        {
            var list = new TreeEntryList();
            list.AddRange(entries);
            return list;
        }

        /// <summary>
        /// The link's calling function uses this fixed key, with the name as its label and the
        /// target path as its LINK parameter.
        /// </summary>
        private static TreeEntry NewLink(string name, string targetPath)
        {
            var function = new CallingFunction { FunctionKey = "VGS00001", Bezeichnung = name };
            function.AddFunctionParameter(VGSParameterKeys.LINK, targetPath);
            return new TreeEntry { TreeEntryName = name, TreeCallingFunction = function };
        }

        private TreeEntry NewFolder(string name)
        {
            return new TreeEntry { TreeEntryName = name };
        }

        private IResponseContainer AddProcess(string name, TreeEntry parent, TreeEntry previous, ITreeEntry source)
        {
            Process process = null;
            if (source?.ProcessID != null)
            {
                // The released version is preferred, then the version in work, then version 0.
                process = this.dataController.GetProcess(source.ProcessID.Value, source.ProcessVersionReleased ?? source.ProcessVersionInWork ?? 0, false) as Process;
            }

            // A fresh process is built when there is no source or the source process could not be
            // loaded.
            if (process == null)
            {
                // A new process starts with its header (the process information).
                process = new Process { AnlageDatum = DateTime.Now };
                process.ActivitiesBase.Add(new ActivityBase
                {
                    ActivityID = 1,
                    ActivityUniqueID = Guid.NewGuid().ToString(),
                    ActivityType = ActivityType.ProcessInformation,
                    ActivityName = "Prozessinformationen",
                    ActivityNr = "0"
                });
            }

            // A copy and a fresh process both get a new identity here. The id stays 0 until saved,
            // the unique id is new, and the process is version 1 in work, so the source is never
            // overwritten.
            process.ProcessID = 0;
            process.UniqueID = Guid.NewGuid().ToString();
            process.Version = 1;
            process.Status = 0;
            process.ProcessName = name;
            process.AenderungDatum = DateTime.Now;

            var entry = new TreeEntry { TreeEntryName = name, ProcessUniqueID = process.UniqueID, ProcessID = 0 };
            // The process is registered before Add, because Add calls Changed. With immediate
            // saving, SaveModifications must already find the pending process.
            this.newProcesses[entry] = process;
            var result = this.Add(entry, parent, previous);
            ((ResponseContainer)result).CreatedProcess = process;
            return result;
        }

        /// <summary>
        /// Puts a new entry after previous (or first, without one) below parent.
        /// </summary>
        private IResponseContainer Add(TreeEntry entry, TreeEntry parent, TreeEntry previous)
        {
            // This negative id is only temporary; SaveModifications replaces it with the one the
            // database assigns.
            entry.TreeEntryID = --this.lastTemporaryId;
            entry.TreeEntryUniqueID = Guid.NewGuid().ToString();
            entry.TreeEntryVisibleKZ = 1;
            // Modify does not overwrite this Insert marker, so the save still inserts the entry.
            entry.TreeModifyAction = "Insert";
            // The entry must be in the tree before Link runs, because Link finds neighbours
            // through the tree.
            this.tree.Add(entry);
            this.Link(entry, parent, previous);
            this.modified.Add(entry);
            var result = new ResponseContainer(entry);
            this.Changed();
            return result;
        }

        private bool Move(ITreeEntry treeEntry, TreeEntry parent, TreeEntry previous, TreeEntry next = null)
        {
            var entry = this.Find(treeEntry);
            // The move is refused for an unknown entry, for a move into the entry itself, and when
            // the target parent's GetParents contains the entry, which would put the entry below
            // its own descendant.
            if (entry == null || ReferenceEquals(entry, parent) || (parent != null && this.tree.GetParents(parent).Contains(entry)))
            {
                return false;
            }

            // Unlinking first closes the gap at the old position before the new neighbours are
            // looked up.
            this.Unlink(entry);
            // With no previous but a next, the previous is read from next after the unlink,
            // because closing the gap may have changed next's predecessor. With neither, the entry
            // becomes the first child.
            this.Link(entry, parent, previous ?? (next == null ? null : this.tree.GetTreeEntry(next.TreeEntryPrevUniqueID) as TreeEntry), next);
            this.Changed();
            return true;
        }

        private void Link(TreeEntry entry, TreeEntry parent, TreeEntry previous, TreeEntry nextWhenFirst = null)
        {
            // The parent is set first, because FirstChild filters by the parent unique id.
            entry.TreeEntryParentUniqueID = parent?.TreeEntryUniqueID;
            entry.TreeEntryParentID = parent?.TreeEntryID;
            // After previous, the next entry is previous's old next. Without previous, it is
            // nextWhenFirst or the current first child. The entry itself is excluded, since it
            // already sits under this parent without a predecessor.
            var next = previous != null
                ? this.tree.GetTreeEntry(previous.TreeEntryNextUniqueID) as TreeEntry
                : nextWhenFirst ?? this.FirstChild(parent, entry);
            SetPrevious(entry, previous);
            SetNext(entry, next);
            // Both neighbours are pointed at the entry and marked modified, so their links are
            // saved too.
            if (previous != null)
            {
                SetNext(previous, entry);
                this.Modify(previous);
            }

            if (next != null)
            {
                SetPrevious(next, entry);
                this.Modify(next);
            }

            this.Modify(entry);
        }

        private void Unlink(TreeEntry entry)
        {
            // The old neighbours are joined to each other. The entry's parent reference is left as
            // it is.
            var previous = this.tree.GetPreviousSibling(entry) as TreeEntry;
            var next = this.tree.GetNextSibling(entry) as TreeEntry;
            if (previous != null)
            {
                SetNext(previous, next);
                this.Modify(previous);
            }

            if (next != null)
            {
                SetPrevious(next, previous);
                this.Modify(next);
            }

            SetPrevious(entry, null);
            SetNext(entry, null);
        }

        /// <summary>
        /// The unique-id link and the numeric link are set together, and null clears both.
        /// </summary>
        private static void SetPrevious(TreeEntry entry, TreeEntry previous)
        {
            entry.TreeEntryPrevUniqueID = previous?.TreeEntryUniqueID;
            entry.TreeEntryPrevID = previous?.TreeEntryID;
        }

        private static void SetNext(TreeEntry entry, TreeEntry next)
        {
            entry.TreeEntryNextUniqueID = next?.TreeEntryUniqueID;
            entry.TreeEntryNextID = next?.TreeEntryID;
        }

        private TreeEntry Find(ITreeEntry treeEntry)
        {
            return treeEntry == null ? null : this.tree.GetTreeEntry(treeEntry.TreeEntryUniqueID) as TreeEntry;
        }

        private TreeEntry ParentOf(ITreeEntry treeEntry)
        {
            var entry = this.Find(treeEntry);
            return entry == null ? null : this.tree.GetParent(entry) as TreeEntry;
        }

        private IEnumerable<TreeEntry> Children(TreeEntry parent, TreeEntry except)
        {
            // Pending deletions and the excluded entry are not counted. A null parent selects the
            // root entries, whose parent unique id is null.
            return this.tree.Where(e => !ReferenceEquals(e, except) && e.TreeModifyAction != "Delete" && e.TreeEntryParentUniqueID == parent?.TreeEntryUniqueID);
        }

        private TreeEntry LastChild(TreeEntry parent)
        {
            // The last child is the one without a successor. With no children, the result is null.
            return this.Children(parent, null).FirstOrDefault(e => !e.HasSuccessor);
        }

        private TreeEntry FirstChild(TreeEntry parent, TreeEntry except)
        {
            return this.Children(parent, except).FirstOrDefault(e => !e.HasPredecessor);
        }

        private void Modify(TreeEntry entry)
        {
            // Insert and Delete markers are kept, so only an unmarked entry becomes Update.
            if (string.IsNullOrEmpty(entry.TreeModifyAction))
            {
                entry.TreeModifyAction = "Update";
            }

            this.modified.Add(entry);
        }

        private void SaveProcess(Process process, string action)
        {
            this.dataController.SaveProcess(new Dictionary<VGSParameterKeys, string>
            {
                { VGSParameterKeys.Process, DataSerializer.Serialize(new ProcessList { process }) },
                { VGSParameterKeys.ModifyAction, action }
            });
        }

        private void Changed()
        {
            // When this is off, changes collect in modified and newProcesses until
            // SaveModifications is called.
            if (this.SaveModificationsImmediately)
            {
                this.SaveModifications();
            }
        }
    }
}
