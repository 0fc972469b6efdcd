namespace Torderel.VGS.BusinessCore.DataExchange {
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.Diagnostics.RealTimeTracing;
    using Torderel.VGS.BusinessCore.DataExchange.Data;
    using Torderel.VGS.BusinessCore.DataExchange.Interfaces;
    using Torderel.VGS.BusinessCore.DataExchange.OldFormat;
    using Torderel.VGS.BusinessCore.MainController.Business;
    using Torderel.VGS.Core;
    using Torderel.VGS.Core.Diagnostics;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.ServiceContracts;
    using OPCodes = Torderel.VGS.Core.Diagnostics.OPCodes;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;

    public class Importer : DataExchangeBase, IDisposable {
        private readonly IDictionary<string, IProcess> processDictionary = new Dictionary<string, IProcess>();
        private ITreeEntryList treeEntryList;
        private CallingFunctionValidator callingFunctionValidator;
        private EmbeddedFiles embeddedFiles;
        private readonly bool isSilent;

        /// <summary>
        /// Created on first access from the archive, so this needs the archive the constructor
        /// opened.
        /// </summary>
        public EmbeddedFiles EmbeddedFiles => this.embeddedFiles ?? (this.embeddedFiles = new EmbeddedFiles(ZipArchive));

        public CallingFunctionValidator CallingFunctionValidator => this.callingFunctionValidator ?? (this.callingFunctionValidator = new CallingFunctionValidator(this));

        public IOpenProcesses OpenProcesses { get; set; }

        public Importer(string filePath, BusinessController businessController) : this(filePath, businessController, false) {
        }

        /// <summary>
        /// The base constructor runs first, so FilePath and BusinessController are set even when
        /// the file is missing.
        /// </summary>
        public Importer(string filePath, BusinessController businessController, bool isSilent) : base(filePath, businessController) {
            this.isSilent = isSilent;
            if (!File.Exists(filePath)) {
                throw new FileNotFoundException("Datei existiert nicht.", filePath);
            }

            if (ImporterOldFormat.IsSupported(filePath)) {
                using (var importerOldFormat = new ImporterOldFormat(filePath, businessController?.WorkItem)) {
                    // Old-format files are converted, and the returned archive is used from here
                    // on. The converter is disposed right after.
                    ZipArchive = importerOldFormat.Convert();
                }
            } else {
                ZipArchive = ZipArchiveExtension.OpenArchive(filePath);
            }
        }

        public ITreeEntryList GetTreeEntryList() {
            if (treeEntryList == null) {
                // The archive tree is read once. Later calls return the same list instance.
                var tree = ZipArchive?.ReadContent(TreeZipContentName);
                this.treeEntryList = DataSerializer.Deserialize<ITreeEntryList>(tree);
            }

            return treeEntryList;
        }

        public ITreeEntryList GetTreeEntryList(bool validateCallingFunctions) {
            var list = GetTreeEntryList();
            if (validateCallingFunctions) {
                // Validation runs again on every call that asks for it, over the cached list.
                CallingFunctionValidator.ValidateTreeEntryList(list);
            }

            return list;
        }

        public IProcess GetProcess(string processUniqueId) {
            Guard.ArgumentNotNullOrEmptyString(processUniqueId, nameof(processUniqueId));

            if (this.processDictionary.TryGetValue(processUniqueId, out IProcess processCached)) {
                // Later calls get an independent copy, made by serializing and deserializing the
                // cached instance, so a caller that edits its copy does not change what the next
                // caller gets.
                return DataSerializer.Deserialize<IProcess>(DataSerializer.Serialize<IProcess>(processCached));
            }

            // The archive entry name is the lower-cased id plus ".xml", so "ABC" reads "abc.xml".
            // The cache key keeps the id as given, so ids that differ only in case are cached
            // separately but read the same entry.
            var process = DataSerializer.Deserialize<IProcess>(ZipArchive?.ReadContent(processUniqueId.ToLowerInvariant() + ".xml"));
            this.processDictionary[processUniqueId] = process;
            return DataSerializer.Deserialize<IProcess>(DataSerializer.Serialize<IProcess>(process));
        }

        public IProcess GetProcess(string processUniqueId, bool validateCallingFunctions) {
            var process = GetProcess(processUniqueId);
            if (validateCallingFunctions) {
                CallingFunctionValidator.ValidateProcess(process);
            }

            return process;
        }

        public bool Import(IReadOnlyCollection<ImporterItem> importerItems, ChecklistImportOptions checklistImportOptions, LinkImportOptions linkImportOptions) {
            var dialogParameter = ConvertImportOptions(checklistImportOptions);
            return Import(importerItems, dialogParameter, linkImportOptions);
        }

        /// <remarks>Muss nach erfolgreichem Import die relevanten Clients über Änderungen informieren</remarks>
        public bool Import(IReadOnlyCollection<ImporterItem> importerItems, IDictionary<DialogParameterKeys, string> dialogParametersIn, LinkImportOptions linkImportOptions) {
            TraceEvent.Trace(OPCodes.BusinessCoreComponent.BusinessCoreModule.Import, string.Empty);

            // Links are synced before any entry is imported, and only when the archive holds the
            // links entry.
            if (ZipArchive.Entries != null && ZipArchive.GetEntry(QmHandbuchExchange.QmHandbuchLinksContentName) != null) {
                var qmHandbuchExchange = new QmHandbuchExchange(ZipArchive, BusinessController);
                qmHandbuchExchange.SyncLinks();
            }

            var failedImports = new List<ImporterItem>();
            // The maximum counts only selected entries that carry a process id or have
            // TreeEntryCallingFunctionKZ 1.
            var progressEventArgs = CreateProgressBar(importerItems.Count(x => x.Import && (!string.IsNullOrEmpty(x.TreeEntryItemToImport.ProcessUniqueID) || x.TreeEntryItemToImport.TreeEntryCallingFunctionKZ == 1)));

            var treeUpdater = new TreeUpdater(BusinessController);
            // An existing folder is renamed when one of its nested non-folder entries is imported
            // in place, not as a copy. The rename runs once for each such entry.
            foreach (var folderToImport in importerItems.Where(importerItem => importerItem.Import && TreeUpdater.CanRename(importerItem) && importerItem.TreeEntryItemToImport.TreeEntryFolderKZ == 1)) {
                ITreeEntryList treeEntryList = GetTreeEntryList();
                ITreeEntryList children = new TreeEntryList();
                GetAllProcessChildren(folderToImport.TreeEntryItemToImport, treeEntryList, children);

                foreach (var te in children) {
                    var importerItem = GetImporterItemOfTreeEntry(te, importerItems);
                    if (importerItem != null && !importerItem.AsCopy && importerItem.Import) {
                        treeUpdater.RenameTreeEntry(folderToImport);
                    }
                }
            }

            // This must run before the import loop. It sets AsCopy and the " (Kopie)" suffix that
            // ImportFolder, ImportCopy and AddTreeEntry then see.
            MarkParentsAsCopy(importerItems);
            var processGuidsToImport = GetProcessGuidsToImport(importerItems);
            var qualificationList = BusinessController?.DataController.GetQualificationList() as QualificationList;
            // Maps archive tree entry ids to the ids created in the workspace. The same map goes
            // to every AddTreeEntry call, so entries added earlier in the collection are visible
            // to later ones.
            var oldGuidNewGuidDictionary = new Dictionary<string, string>();
            foreach (var importerItem in importerItems.Where(importerItem => importerItem.Import)) {
                // Read the archive process id before ImportCopy or AddTreeEntry replaces
                // ProcessUniqueID with the new workspace id. The process file in the archive is
                // still named by this old id.
                var oldKnplProcessUniqueId = importerItem.TreeEntryItemToImport?.ProcessUniqueID;
                // ImportFolder returns false for non-folders. It also returns false for folders it
                // did not add, and those fall through to ImportCopy, which only acts on non-folders
                // with AsCopy set.
                if (!ImportFolder(importerItem, treeUpdater, oldGuidNewGuidDictionary, processGuidsToImport)) {
                    ImportCopy(importerItem, treeUpdater, oldGuidNewGuidDictionary);

                    // Import des soeben erzeugten leeren Prozess bzw Knoten (bei Kopie)
                    if (importerItem.TreeEntryItemToImport != null && importerItem.TreeEntryItemToImport.TreeEntryFolderKZ == 0) {
                        if (importerItem.NewlyCreated) {
                            if (!TreeEntryUniqueIdAlreadyExists(importerItem.TreeEntryItemToImport.TreeEntryUniqueID) || importerItem.AsCopy) {
                                var tree = treeUpdater.AddTreeEntry(importerItem, oldGuidNewGuidDictionary);
                                // Keep the archive process id when AddTreeEntry created no
                                // process.
                                importerItem.TreeEntryItemToImport.ProcessUniqueID = tree.CreatedProcess != null ? tree.CreatedProcess.UniqueID : importerItem.TreeEntryItemToImport.ProcessUniqueID;
                                oldGuidNewGuidDictionary[importerItem.TreeEntryItemToImport.TreeEntryUniqueID] = tree.CreatedTreeEntry.TreeEntryUniqueID;
                            }
                        }

                        if (oldKnplProcessUniqueId != null) {
                            var processFile = GetProcess(oldKnplProcessUniqueId);
                            var processUpdater = new ProcessUpdater(BusinessController, EmbeddedFiles, linkImportOptions, qualificationList);
                            if (!processUpdater.UpdateProcess(importerItem, processFile, dialogParametersIn, OpenProcesses)) {
                                failedImports.Add(importerItem);
                            }

                            StepOneProgress(progressEventArgs);
                        }

                        // An existing entry without a process is only renamed.
                        if (oldKnplProcessUniqueId == null && !importerItem.NewlyCreated && !importerItem.AsCopy) {
                            treeUpdater.RenameTreeEntry(importerItem);
                        }
                    }
                }
            }

            // Update Pres nur wenn ohne Dlg importiert wird
            if (!isSilent) {
                BusinessController?.QueuePublishMessageOnThreadPool("LAN:/Torderel/VGS/PresentationUpdate/TreeRefresh", new Process());
            }

            return failedImports.Count == 0;
        }

        private static ImporterItem GetImporterItemOfTreeEntry(ITreeEntry treeEntry, IReadOnlyCollection<ImporterItem> importerItems) {
            foreach (var importerItem in importerItems) {
                // Process entries match by process id. Entries with TreeEntryCallingFunctionKZ 1
                // also match by tree entry id. The first match in collection order wins.
                if (importerItem.TreeEntryItemToImport?.ProcessUniqueID != null && importerItem.TreeEntryItemToImport.ProcessUniqueID == treeEntry.ProcessUniqueID) {
                    return importerItem;
                }

                if (importerItem.TreeEntryItemToImport?.TreeEntryCallingFunctionKZ == 1
                    && importerItem.TreeEntryItemToImport.TreeEntryUniqueID == treeEntry.TreeEntryUniqueID) {
                    return importerItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Recurses through nested folders and collects only non-folder entries, so the starting
        /// folder and its subfolders are never added.
        /// </summary>
        private void GetAllProcessChildren(ITreeEntry treeEntry, ITreeEntryList treeEntries, ITreeEntryList processChildren) {
            foreach (var child in treeEntries.GetChildren(treeEntry)) {
                if (child.TreeEntryFolderKZ == 1) {
                    GetAllProcessChildren(child, treeEntries, processChildren);
                } else {
                    processChildren.Add(child);
                }
            }
        }

        private static void ImportCopy(ImporterItem importerItem, TreeUpdater treeUpdater, IDictionary<string, string> oldGuidNewGuidDictionary) {
            if (importerItem.AsCopy && importerItem.TreeEntryItemToImport != null && importerItem.TreeEntryItemToImport.TreeEntryFolderKZ == 0) {
                // This changes the caller's ImporterItem, so the suffix stays on the item after
                // the import.
                importerItem.TreeEntryItemToImport.TreeEntryName += " (Kopie)";
                var tree = treeUpdater.AddTreeEntry(importerItem, oldGuidNewGuidDictionary);
                if (tree?.CreatedTreeEntry != null) {
                    oldGuidNewGuidDictionary[importerItem.TreeEntryItemToImport.TreeEntryUniqueID] = tree.CreatedTreeEntry.TreeEntryUniqueID;
                }

                if (tree?.CreatedProcess != null) {
                    importerItem.TreeEntryItemToImport.ProcessUniqueID = tree.CreatedProcess.UniqueID;
                }
            }
        }

        private bool ImportFolder(ImporterItem importerItem, TreeUpdater treeUpdater, IDictionary<string, string> oldGuidNewGuidDictionary, ISet<string> processGuidsToImport) {
            if (importerItem.TreeEntryItemToImport != null && importerItem.TreeEntryItemToImport.TreeEntryFolderKZ == 1) {
                // An existing folder imported in place is only renamed, and nothing is added.
                if (!importerItem.AsCopy && !importerItem.NewlyCreated) {
                    treeUpdater.RenameTreeEntry(importerItem);
                    return true;
                }

                if (!TreeEntryUniqueIdAlreadyExists(importerItem.TreeEntryItemToImport.TreeEntryUniqueID) || importerItem.AsCopy) {
                    // A new or copied folder is created only when it has no process descendants or
                    // at least one of them is selected. This keeps folders whose contents are all
                    // deselected out of the tree.
                    if (HasFolderProcessChildrenToImport(importerItem, processGuidsToImport)) {
                        var tree = treeUpdater.AddTreeEntry(importerItem, oldGuidNewGuidDictionary);
                        oldGuidNewGuidDictionary[importerItem.TreeEntryItemToImport.TreeEntryUniqueID] = tree.CreatedTreeEntry.TreeEntryUniqueID;
                        return true;
                    }
                }
            }

            return false;
        }

        private bool HasFolderProcessChildrenToImport(ImporterItem importerItem, ISet<string> processGuidsToImport) {
            ITreeEntryList treeEntryList = GetTreeEntryList();
            ITreeEntryList children = new TreeEntryList();
            GetAllProcessChildren(importerItem.TreeEntryItemToImport, treeEntryList, children);
            // hat keine Prozesse (Verknüpfungen zählen nicht)
            if (children.All(item => item.ProcessUniqueID == null)) {
                return true;
            }

            // Entries without a process id never match, because the set only holds non-null ids.
            return children.Any(item => processGuidsToImport.Contains(item.ProcessUniqueID));
        }

        private static ISet<string> GetProcessGuidsToImport(IReadOnlyCollection<ImporterItem> importerItems) {
            ISet<string> processGuidsToImport = new HashSet<string>();
            foreach (var importerItem in importerItems) {
                if (importerItem.Import && importerItem.TreeEntryItemToImport?.ProcessUniqueID != null) {
                    processGuidsToImport.Add(importerItem.TreeEntryItemToImport.ProcessUniqueID);
                }
            }

            return processGuidsToImport;
        }

        /// <summary>
        /// There are three passes: collect every ancestor of an entry imported as a copy, add empty
        /// direct child folders of those ancestors, then mark the matching items as copies and
        /// rename them. For example, copying a process under A/B marks A and B.
        /// </summary>
        public void MarkParentsAsCopy(IReadOnlyCollection<ImporterItem> importerItems) {
            ISet<string> foldersToCopy = new HashSet<string>();
            // Ermittle alle notwendigen Elternordner
            foreach (var importerItem in importerItems.Where(importerItem => importerItem.Import && importerItem.AsCopy)) {
                var parent = GetParentTreeEntries(importerItem.TreeEntryItemToImport);
                foreach (var treeEntry in parent.Where(treeEntry => !foldersToCopy.Contains(treeEntry.TreeEntryUniqueID))) {
                    foldersToCopy.Add(treeEntry.TreeEntryUniqueID);
                }
            }

            // Ermittle alle (leeren) Unterordner
            foreach (var treeEntry in GetTreeEntryList().Where(treeEntry => foldersToCopy.Contains(treeEntry.TreeEntryUniqueID))) {
                AddEmptyChildFolders(treeEntry, foldersToCopy);
            }

            foreach (var importerItem in importerItems.Where(importerItem => foldersToCopy.Contains(importerItem.TreeEntryItemToImport.TreeEntryUniqueID))) {
                importerItem.AsCopy = true;
                importerItem.TreeEntryItemToImport.TreeEntryName += " (Kopie)";
            }
        }

        /// <summary>
        /// The validator is disposed only if it was created. The base then disposes the archive.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.callingFunctionValidator?.Dispose();
            }

            base.Dispose(disposing);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool TreeEntryUniqueIdAlreadyExists(string treeEntryUniqueId) {
            // Checks the workspace tree, not the archive tree.
            if (BusinessController.TreeEntries.TreeEntryList.Any(treeEntry => treeEntry.TreeEntryUniqueID == treeEntryUniqueId)) {
                return true;
            }

            return false;
        }

        private TreeEntryList GetParentTreeEntries(ITreeEntry treeEntry) {
            var treeEntries = new TreeEntryList();
            var tree = GetTreeEntryList();
            // Walks upward until GetParent returns null, nearest parent first. A missing tree
            // yields an empty list.
            while ((treeEntry = tree?.GetParent(treeEntry)) != null) {
                treeEntries.Add(treeEntry);
            }

            return treeEntries;
        }

        private void AddEmptyChildFolders(ITreeEntry treeEntry, ISet<string> foldersToCopy) {
            ITreeEntryList treeEntryList = GetTreeEntryList();
            // Only direct children are checked. A child folder counts as empty when GetChildren
            // returns null or an empty list.
            foreach (var childFolder in treeEntryList.GetChildren(treeEntry).Where(treeEntryChild => treeEntryChild.TreeEntryFolderKZ == 1 && treeEntry.ProcessUniqueID == null)) {
                ITreeEntryList childrenChildFolder = treeEntryList.GetChildren(childFolder);
                if (childrenChildFolder == null || childrenChildFolder.Count == 0) {
                    foldersToCopy.Add(childFolder.TreeEntryUniqueID);
                }
            }
        }

        public ProgressEventArgs CreateProgressBar(int maxCount) {
            var progressEventArgs = new ProgressEventArgs(0, maxCount);
            // Raised straight away with 0 of maxCount so listeners can set up before the first
            // step.
            OnRaiseProgressEvent(progressEventArgs);
            return progressEventArgs;
        }

        public void StepOneProgress(ProgressEventArgs progressEventArgs) {
            progressEventArgs.ActualValue++;
            OnRaiseProgressEvent(progressEventArgs);
        }

        private static IDictionary<DialogParameterKeys, string> ConvertImportOptions(ChecklistImportOptions checklistImportOptions) {
            IDictionary<DialogParameterKeys, string> diagParams = new Dictionary<DialogParameterKeys, string>();
            // Any value other than Vj or All becomes "None". Only Vj also passes the cycle
            // identifier.
            switch (checklistImportOptions.ChecklistUpdate) {
                case ChecklistUpdate.Vj:
                    diagParams.Add(DialogParameterKeys.PCC_CR_CONFIRM_CHKL_UPDATE_OPTION, "VJ");
                    diagParams.Add(DialogParameterKeys.PCC_CR_CYCLE_IDENTIFIER, checklistImportOptions.Vj);
                    break;
                case ChecklistUpdate.All:
                    diagParams.Add(DialogParameterKeys.PCC_CR_CONFIRM_CHKL_UPDATE_OPTION, "All");
                    break;
                default:
                    diagParams.Add(DialogParameterKeys.PCC_CR_CONFIRM_CHKL_UPDATE_OPTION, "None");
                    break;
            }

            // The OK message and button text are fixed German strings.
            diagParams.Add(DialogParameterKeys.PCC_LIBRARY_OK_MSG, "Prozess wurde importiert.");
            diagParams.Add(DialogParameterKeys.PCC_BTN_OK, "OK");
            return diagParams;
        }
    }

    public class DataExchangeBase : IDisposable {
        private IVGSManager vgsManager;

        public const string TreeZipContentName = "tree.xml";

        protected ZipArchive ZipArchive;
        /// <summary>
        /// Resolved on first use, which needs a non-null BusinessController.
        /// </summary>
        protected IVGSManager VgsManager => this.vgsManager ?? (this.vgsManager = this.BusinessController.VgsManager);

        public string FilePath { get; }

        public BusinessController BusinessController { get; }

        public DataExchangeBase(string filePath, BusinessController businessController) {
            FilePath = filePath;
            this.BusinessController = businessController;
        }

        public event EventHandler<ProgressEventArgs> ProgressChanged;

        protected virtual void OnRaiseProgressEvent(ProgressEventArgs e) => ProgressChanged?.Invoke(this, e);

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this.ZipArchive?.Dispose();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
