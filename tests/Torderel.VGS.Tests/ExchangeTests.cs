/*
 * Runs a full export and import cycle through the program's business controller. A sample process
 * is saved as released, and a folder-and-process tree pointing at it is exported to a temporary
 * zip. An Importer then reads the tree and the process back from that archive, and the
 * SearchController searches the process. ExchangeData is the shared setup that the import and
 * workflow tests reuse. Every test gets its own archive path and a GUID-based unique ID, so
 * records left by earlier runs in the same database do not collide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// A process tree stored in the VGS database is exported to an archive, read back by
    /// the Importer (tree entries, processes) and searched with the SearchController.
    /// </summary>
    public class ExchangeTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new GUID and so its own file. File.Delete in Dispose does not
        /// fail when the archive was never written.
        /// </summary>
        private readonly string archive = Path.Combine(Path.GetTempPath(), "vgs-export-" + Guid.NewGuid().ToString("N") + ".zip");

        public void Dispose()
        {
            File.Delete(this.archive);
        }

        [Fact]
        public void ExportedTreeIsReadBackAndSearchable()
        {
            var program = new VgsProgram();
            var uniqueId = "exp-" + Guid.NewGuid().ToString("N");
            var tree = ExchangeData.StoreReleasedProcess(program, uniqueId, "Jahresabschluss GmbH");

            // The using block closes the exporter before the importer opens the same path.
            using (var exporter = new Exporter(this.archive, program.BusinessController))
            {
                // false means no linked file is embedded; StoreReleasedProcess was called without
                // one.
                exporter.Export(tree, false);
            }

            using (var importer = new Importer(this.archive, program.BusinessController))
            {
                var readTree = importer.GetTreeEntryList();
                // Same entries in the same order.
                Assert.Equal(tree.Select(t => t.TreeEntryUniqueID), readTree.Select(t => t.TreeEntryUniqueID));
                Assert.Equal("Ordner", readTree.GetParent(readTree.GetTreeEntry(uniqueId + "-t")).TreeEntryName);

                var process = importer.GetProcess(uniqueId);
                Assert.Equal("Jahresabschluss GmbH", process.ProcessName);
                // All four activities of the sample arrive from the archive.
                Assert.Equal(4, process.ActivitiesBase.Count);

                // Only point -11 matches the term, so the search looks at each activity's own
                // content and not at the process name.
                var hits = process.ActivitiesBase.Where(a => SearchController.Search(a, "vollstaendigkeit", false, new ProcessSearch())).ToList();
                Assert.Equal(new[] { uniqueId + "-11" }, hits.Select(a => a.ActivityUniqueID));
            }
        }
    }

    internal static class ExchangeData
    {
        /// <summary>
        /// Saves the sample process as released version 1 and returns a tree with a folder and the
        /// process entry below it. With a linked file, the point 2 links it (VGS00001).
        /// </summary>
        public static TreeEntryList StoreReleasedProcess(VgsProgram program, string uniqueId, string name, string linkedFile = null)
        {
            // The last activity of the sample is its point 2, which is why the link is added
            // there.
            var process = VgsProgram.SampleProcess(uniqueId, name);
            if (linkedFile != null)
            {
                var link = new CallingFunction { FunctionKey = "VGS00001", Bezeichnung = "Merkblatt", Position = 1 };
                link.AddFunctionParameter(VGSParameterKeys.LINK, linkedFile);
                process.ActivitiesBase.Last().CallingFunctions.Add(link);
            }

            var data = program.BusinessController.DataController;
            // Saving with the Release action stores the process as released, so the descriptor
            // read next has a released version.
            data.SaveProcess(new Dictionary<VGSParameterKeys, string>
            {
                { VGSParameterKeys.Process, DataSerializer.Serialize(new ProcessList { process }) },
                { VGSParameterKeys.ModifyAction, "Release" }
            });
            // The fresh unique ID guarantees that exactly one stored version is found.
            var stored = data.GetProcessDescriptors(new List<string> { uniqueId }).Single();

            // IDs 1 and 2 are local to this list. The child names its folder by both numeric ID
            // and unique ID. The process entry carries the stored process's ID and version, which
            // ties it to what was just saved.
            var tree = new TreeEntryList
            {
                new TreeEntry { TreeEntryID = 1, TreeEntryUniqueID = uniqueId + "-f", TreeEntryName = "Ordner", TreeEntryVisibleKZ = 1 },
                new TreeEntry
                {
                    TreeEntryID = 2, TreeEntryUniqueID = uniqueId + "-t", TreeEntryName = name, TreeEntryVisibleKZ = 1,
                    TreeEntryParentID = 1, TreeEntryParentUniqueID = uniqueId + "-f",
                    ProcessID = stored.ProcessID, ProcessUniqueID = uniqueId, ProcessVersionReleased = stored.Version
                }
            };
            // Index 1 of the result is the process entry; ExportTwoProcesses relies on that.
            return tree;
        }
    }
}
