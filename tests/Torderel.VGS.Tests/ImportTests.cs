/*
 * Exports processes built by ExchangeData to a temp .zip through Exporter, removes their rows from
 * the vorlage table, and imports the archive back with Importer, asserting what reaches the
 * database. Each import builds ImporterItems from the importer and adjusts flags such as Release,
 * Import or AsCopy. It then passes the items to Import with empty dialog parameters and
 * LinkImportOptions, and Import's boolean tells whether everything went in. Tests that import
 * twice change the database in between, by SQL or by saving tree entries, then check which items
 * stay importable and what the second import overwrites. Some tests boot a ShellPlugIns shell,
 * build VgsProgram on its root work item and shut the shell down in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.DataExchange.Data;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.DataContracts.DataNoSerialisation;
using Torderel_VGS_CLR;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// An archive is imported into the database through TreeUpdater, ProcessUpdater and
    /// LinkUpdater: its folder and processes become tree entries, its processes released processes;
    /// imported again, it updates the stored processes unless their entries are locked.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Archive path for the current test, deleted in Dispose. Path.ChangeExtension derives the
        /// sibling .cxm file, .txt file and folder paths from it.
        /// </summary>
        private readonly string archive = Path.Combine(Path.GetTempPath(), "vgs-import-" + Guid.NewGuid().ToString("N") + ".zip");

        public void Dispose()
        {
            File.Delete(this.archive);
        }

        [Fact]
        public void ArchiveIsImportedAsNewTreeEntriesAndReleasedProcesses()
        {
            var program = new VgsProgram();
            // Fresh ids let the assertions pick these processes out among anything earlier runs
            // left in the shared database.
            var uniqueId = "imp-" + Guid.NewGuid().ToString("N");
            var secondId = uniqueId + "-b";
            ExportTwoProcesses(program, uniqueId, secondId);

            using (var importer = new Importer(this.archive, program.BusinessController, true))
            {
                var items = new ImporterItems(importer);
                // ExportTwoProcesses deleted the processes, so every item, folder included, is new
                // to this database and importable.
                Assert.True(items.All(i => i.NewlyCreated && i.Importable));
                // Release is set on both processes; the Status and ProcessVersionReleased checks
                // below read its effect.
                items.Single(i => i.UniqueID == uniqueId).Release = true;
                items.Single(i => i.UniqueID == secondId).Release = true;

                Assert.True(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
            }

            var stored = program.BusinessController.DataController.GetProcessDescriptors(new List<string> { uniqueId });
            // The highest Status among the stored versions must be 1, the same value the reimport
            // test expects after a release.
            Assert.Equal(1, stored.Max(d => d.Status));
            var process = program.BusinessController.DataController.GetProcess(stored.First().ProcessID, 0, false);
            Assert.Equal(
                new[] { "Belege anfordern", "Kontoauszuege pruefen", "Abschluss erstellen" },
                process.ActivitiesBase.Where(a => a.ActivityType == ActivityType.Container).Select(a => a.ActivityName));

            // Both processes keep their released version in the tree.
            var dbTree = program.BusinessController.DataController.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>());
            // The process's tree entry must name the loaded version as its released one, and the
            // second process's entry must name version 1.
            var processEntry = dbTree.Single(t => t.ProcessUniqueID == uniqueId);
            Assert.Equal(process.Version, processEntry.ProcessVersionReleased);
            Assert.Equal(1, dbTree.Single(t => t.ProcessUniqueID == secondId).ProcessVersionReleased);
            // GetParent shows that the processes sit under the exported folder and that the folder
            // kept its archive name.
            Assert.Equal("Ordner", dbTree.GetParent(processEntry).TreeEntryName);
        }

        [Fact]
        public void ArchiveImportedAgainUpdatesTheStoredProcessesButNotLockedOnes()
        {
            // A booted shell is needed here; VgsProgram is built on its root work item, and
            // Shutdown in finally runs even when an assertion fails.
            var shell = new ShellPlugIns();
            shell.Boot();
            try
            {
                var program = new VgsProgram(shell.RootWorkItem);
                var uniqueId = "reimp-" + Guid.NewGuid().ToString("N");
                ExportTwoProcesses(program, uniqueId, uniqueId + "-b");
                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    // The first import sets no Release flags; it only brings the entries in so
                    // there is something to reimport over.
                    importer.Import(new ImporterItems(importer), new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None });
                }

                // Since then the first process was taken back in work, the second one locked for editing.
                VgsDatabase.Mysql(VgsDatabase.Database, "UPDATE vorlage SET Status = 0, XmlText = REPLACE(XmlText, '<status>1</status>', '<status>0</status>') WHERE UniqueID = '" + uniqueId + "';");
                var data = program.BusinessController.DataController;
                // The second process's entry is cast to TreeEntry so its lock and modify fields
                // can be set.
                var locked = (TreeEntry)data.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()).Single(t => t.ProcessUniqueID == uniqueId + "-b");
                // TreeLockEditKZ 1 locks the entry for editing, and the "Update" action makes
                // SaveTreeEntryList write it as a change to an existing entry.
                locked.TreeLockEditKZ = 1;
                locked.TreeModifyAction = "Update";
                data.SaveTreeEntryList(new TreeEntryList { locked });

                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    var items = new ImporterItems(importer);
                    // The third item is the locked second process, the one ExportTwoProcesses adds
                    // last, and it is not importable; the folder and the first process still are.
                    Assert.Equal(new[] { true, true, false }, items.Select(i => i.Importable));
                    items.Single(i => i.UniqueID == uniqueId).Release = true;
                    Assert.True(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
                }

                // The import released the process again.
                Assert.Equal(1, data.GetProcessDescriptors(new List<string> { uniqueId }).Max(d => d.Status));
            }
            finally
            {
                shell.Shutdown();
            }
        }

        [Fact]
        public void ArchiveImportedAgainRenamesTheFolderRenamedSince()
        {
            var shell = new ShellPlugIns();
            shell.Boot();
            try
            {
                var program = new VgsProgram(shell.RootWorkItem);
                var uniqueId = "ren-" + Guid.NewGuid().ToString("N");
                // The folder gets the unique id uniqueId + "-f", the parent id that
                // ExportTwoProcesses gives the second process.
                ExportTwoProcesses(program, uniqueId, uniqueId + "-b");
                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    importer.Import(new ImporterItems(importer), new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None });
                }

                // Since then the folder was renamed in the database.
                var data = program.BusinessController.DataController;
                var folder = (TreeEntry)data.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()).Single(t => t.TreeEntryUniqueID == uniqueId + "-f");
                // A name different from the archive's "Ordner", so the check at the end can tell
                // whether the import restored it.
                folder.TreeEntryName = "Alter Ordner";
                folder.TreeModifyAction = "Update";
                data.SaveTreeEntryList(new TreeEntryList { folder });

                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    // The released processes are not overwritten, and the import says so.
                    Assert.False(importer.Import(new ImporterItems(importer), new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
                }

                // The import gave the folder the archive's name again.
                Assert.Equal("Ordner", data.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()).Single(t => t.TreeEntryUniqueID == uniqueId + "-f").TreeEntryName);
            }
            finally
            {
                shell.Shutdown();
            }
        }

        [Fact]
        public void ArchiveImportedOverAVersionInWorkUpdatesThatVersion()
        {
            var shell = new ShellPlugIns();
            shell.Boot();
            try
            {
                var program = new VgsProgram(shell.RootWorkItem);
                var uniqueId = "inw-" + Guid.NewGuid().ToString("N");
                ExportTwoProcesses(program, uniqueId, uniqueId + "-b");
                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    var items = new ImporterItems(importer);
                    // Release is set for the first process only.
                    items.Single(i => i.UniqueID == uniqueId).Release = true;
                    importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None });
                }

                // Version 1 is released, version 2 taken in work.
                var supplier = program.BusinessController.TreeEntrySupplier;
                // Initialize loads the tree before GetTreeEntries is read. SetProcessInWork must
                // succeed on the process's entry, which opens version 2 as the in-work version.
                supplier.Initialize();
                Assert.True(supplier.SetProcessInWork(supplier.GetTreeEntries().AffectedTreeEntries.Single(t => t.ProcessUniqueID == uniqueId)));

                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    var items = new ImporterItems(importer);
                    // The item is held in a variable so its Importable flag can be read after
                    // Import has run.
                    var item = items.Single(i => i.UniqueID == uniqueId);
                    item.Release = true;
                    // The other process is released and is not overwritten, and the import says so.
                    Assert.False(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
                    Assert.True(item.Importable);
                }

                // The archive went into version 2, which the import released.
                var stored = program.BusinessController.DataController.GetProcessDescriptors(new List<string> { uniqueId });
                // Exactly versions 1 and 2 must exist; they are sorted so the store's order does
                // not matter, and each must have Status 1.
                Assert.Equal(new[] { 1, 2 }, stored.Select(d => d.Version).OrderBy(v => v));
                Assert.All(stored, d => Assert.Equal(1, d.Status));
            }
            finally
            {
                shell.Shutdown();
            }
        }

        [Fact]
        public void ArchiveWithALinkEntryIsImportedAgainAfterAnExportWithItsLink()
        {
            var program = new VgsProgram();
            var uniqueId = "lnk-" + Guid.NewGuid().ToString("N");
            // Sibling paths of the archive: the old-format file, and a text file that the link
            // entry points at. Both are deleted in finally.
            var oldFormat = Path.ChangeExtension(this.archive, ".cxm");
            var linked = Path.ChangeExtension(this.archive, ".txt");
            File.WriteAllText(linked, "Merkblatt");
            try
            {
                // An archive of the old format whose link entry opens the file.
                new CxmDecoder().Encode(oldFormat, "<Check><VL Guid=\"" + uniqueId + "\" VlName=\"Merkblatt\" VlPfad=\"" + linked + "\" /></Check>");
                // The first import comes from the .cxm file and creates the link entry, whose
                // unique id is the VL Guid.
                using (var importer = new Importer(oldFormat, program.BusinessController, true))
                {
                    Assert.True(importer.Import(new ImporterItems(importer), new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
                }

                // The stored link entry is exported with its file, then deleted.
                var supplier = program.BusinessController.TreeEntrySupplier;
                supplier.Initialize();
                var link = supplier.GetTreeEntries().AffectedTreeEntries.Single(t => t.TreeEntryUniqueID == uniqueId);
                // The exporter is disposed before the archive is opened again for the reimport.
                using (var exporter = new Exporter(this.archive, program.BusinessController))
                {
                    exporter.Export(new TreeEntryList { (TreeEntry)link }, true);
                }

                // With the entry deleted, the reimport has to create it anew instead of updating
                // it.
                supplier.DeleteTreeEntry(link);

                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    var items = new ImporterItems(importer);
                    // The only item reports its calling function as embedded, because the file was
                    // exported along with it.
                    Assert.True(items.Single().TreeCallingFunctionEmbedded);
                    Assert.True(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
                }

                var stored = program.BusinessController.DataController.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()).Single(t => t.TreeEntryUniqueID == uniqueId);
                // The recreated entry links the original file's path.
                Assert.Equal(linked, stored.TreeCallingFunction.GetFunctionParameterValue(VGSParameterKeys.LINK));
            }
            finally
            {
                File.Delete(oldFormat);
                File.Delete(linked);
            }
        }

        [Fact]
        public void ArchiveWithAPointLinkCopiesTheFileIntoTheTargetFolder()
        {
            var program = new VgsProgram();
            var uniqueId = "cpy-" + Guid.NewGuid().ToString("N");
            var linked = Path.ChangeExtension(this.archive, ".txt");
            // Removing the extension gives a folder path beside the archive. It serves as the copy
            // target and is deleted recursively in finally.
            var target = Path.ChangeExtension(this.archive, null);
            File.WriteAllText(linked, "Merkblatt");
            try
            {
                // Passing linkedFile makes the first process link the text file, and the export
                // embeds it.
                ExportTwoProcesses(program, uniqueId, uniqueId + "-b", linked);
                using (var importer = new Importer(this.archive, program.BusinessController, true))
                {
                    var items = new ImporterItems(importer);
                    // OnlyNewer with a TargetFolderPath copies the embedded file into that folder,
                    // and the first process's item must report no error.
                    Assert.True(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.OnlyNewer, TargetFolderPath = target }));
                    Assert.Equal(ProcessErrorType.None, items.Single(i => i.UniqueID == uniqueId).ImporterItemError.ProcessErrorType);
                }

                // The point links the copy in the target folder.
                var copy = Path.Combine(target, Path.GetFileName(linked));
                // The copy keeps the original file name and its content.
                Assert.Equal("Merkblatt", File.ReadAllText(copy));
                var data = program.BusinessController.DataController;
                var process = data.GetProcess(data.GetProcessDescriptors(new List<string> { uniqueId }).First().ProcessID, 0, false);
                // The function with key VGS00001 must now point at the copy, not at the original
                // path.
                var link = process.ActivitiesBase.SelectMany(a => a.CallingFunctions).Single(f => f.FunctionKey == "VGS00001");
                Assert.Equal(copy, link.GetFunctionParameterValue(VGSParameterKeys.LINK));
            }
            finally
            {
                File.Delete(linked);
                // The existence check avoids an exception from Directory.Delete when the import
                // created no folder; true removes the copy as well.
                if (Directory.Exists(target))
                {
                    Directory.Delete(target, true);
                }
            }
        }

        [Fact]
        public void FolderImportedAsCopyWithAllItsProcessesDeselectedIsNotAdded()
        {
            var program = new VgsProgram();
            var uniqueId = "fcp-" + Guid.NewGuid().ToString("N");
            ExportTwoProcesses(program, uniqueId, uniqueId + "-b");
            using (var importer = new Importer(this.archive, program.BusinessController, true))
            {
                importer.Import(new ImporterItems(importer), new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None });
            }

            // Imported again, only the folder is chosen, as a copy.
            var data = program.BusinessController.DataController;
            // Entry count after the first import; importing the folder as a copy with no processes
            // must leave it unchanged.
            var count = data.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()).Count;

            using (var importer = new Importer(this.archive, program.BusinessController, true))
            {
                var items = new ImporterItems(importer);
                foreach (var item in items)
                {
                    // Import and AsCopy are both true only for items whose TreeEntryFolderKZ is 1,
                    // which deselects every process.
                    item.Import = item.AsCopy = item.TreeEntryItemToImport.TreeEntryFolderKZ == 1;
                }

                Assert.True(importer.Import(items, new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
            }

            // Same count as before, so the folder copy, having no processes, was not created.
            Assert.Equal(count, data.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>()).Count);
        }

        [Fact]
        public void FolderHoldingOnlyALinkEntryIsCreatedWithItsLink()
        {
            var program = new VgsProgram();
            var (folder, link) = ExportFolderWithALinkEntry(program);
            // The folder is removed from the tree, so the import must create it again and place
            // the link under it.
            program.BusinessController.TreeEntrySupplier.DeleteTreeEntry(folder);

            Assert.Equal(folder.TreeEntryName, ImportAndGetParentName(program, link));
        }

        [Fact]
        public void LinkEntryIsImportedIntoItsFolderLeftEmpty()
        {
            var program = new VgsProgram();
            var (folder, link) = ExportFolderWithALinkEntry(program);
            // Only the link is removed; the folder stays empty, and the import must put the link
            // back into it.
            program.BusinessController.TreeEntrySupplier.DeleteTreeEntry(link);

            Assert.Equal(folder.TreeEntryName, ImportAndGetParentName(program, link));
        }

        /// <summary>
        /// Creates a folder holding one link entry in the tree and exports both to the archive.
        /// </summary>
        private (ITreeEntry, ITreeEntry) ExportFolderWithALinkEntry(VgsProgram program)
        {
            var supplier = program.BusinessController.TreeEntrySupplier;
            // Initialize loads the tree before the folder and the link under it are created.
            supplier.Initialize();
            var folder = supplier.CreateFolderTreeEntry("Merkblaetter").CreatedTreeEntry;
            var link = supplier.CreateChildLinkTreeEntry("Merkblatt", "www.example.org/merkblatt", folder).CreatedTreeEntry;
            using (var exporter = new Exporter(this.archive, program.BusinessController))
            {
                // false, unlike the export of a file-linked entry, so nothing is embedded.
                exporter.Export(new TreeEntryList { (TreeEntry)folder, (TreeEntry)link }, false);
            }

            // Both entries are returned so that callers can delete one of them and find the link
            // again by its unique id.
            return (folder, link);
        }

        /// <summary>Imports the whole archive and returns the name of the stored link entry's parent.</summary>
        private string ImportAndGetParentName(VgsProgram program, ITreeEntry link)
        {
            using (var importer = new Importer(this.archive, program.BusinessController, true))
            {
                Assert.True(importer.Import(new ImporterItems(importer), new Dictionary<DialogParameterKeys, string>(), new LinkImportOptions { Mode = CopyMode.None }));
            }

            var dbTree = program.BusinessController.DataController.GetTreeEntryList(new Dictionary<VGSParameterKeys, string>());
            // Single throws if the link was not stored. '?.' gives null for an entry without a
            // parent, which then fails the caller's name comparison rather than throwing.
            return dbTree.GetParent(dbTree.Single(t => t.TreeEntryUniqueID == link.TreeEntryUniqueID))?.TreeEntryName;
        }

        /// <summary>
        /// Exports a folder with two released processes to the archive, as from another installation:
        /// the processes are then removed from this database. A linked file is linked by the first
        /// process and embedded.
        /// </summary>
        private void ExportTwoProcesses(VgsProgram program, string uniqueId, string secondId, string linkedFile = null)
        {
            // StoreReleasedProcess returns its tree entries, and index 1 of the second call's list
            // is taken as the process entry to export alongside the first call's tree.
            var tree = ExchangeData.StoreReleasedProcess(program, uniqueId, "Umsatzsteuer", linkedFile);
            var second = ExchangeData.StoreReleasedProcess(program, secondId, "Lohnsteuer")[1];
            // The second process's entry gets TreeEntryID 3 and the first folder's unique id as
            // its parent, so both processes export under one folder.
            second.TreeEntryID = 3;
            second.TreeEntryParentUniqueID = uniqueId + "-f";
            tree.Add(second);
            using (var exporter = new Exporter(this.archive, program.BusinessController))
            {
                // A file is embedded only when one is given.
                exporter.Export(tree, linkedFile != null);
            }

            // Deleting the vorlage rows removes the processes from this database, so the archive's
            // processes are new to it when imported.
            VgsDatabase.Mysql(VgsDatabase.Database, "DELETE FROM vorlage WHERE UniqueID IN ('" + uniqueId + "', '" + secondId + "');");
        }
    }
}
