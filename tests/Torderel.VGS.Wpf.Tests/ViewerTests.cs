/*
 * Writes small zip archives in the Exporter's layout to a temporary file and opens them with the
 * Importer to check what the viewer relies on. That covers field and full-text search across all
 * archived processes, the mapping of search hits back to unique IDs, embedded files and process
 * links, and the errors for a missing or broken archive. Each test gets its own archive path,
 * deleted again in Dispose, and writes the archive before opening it, since the Importer already
 * fails in its constructor on a bad file.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Torderel.ProCheckViewer.Business;
using Torderel.ProCheckViewer.Environment;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Xunit;

namespace Torderel.VGS.Wpf.Tests
{
    /// <summary>
    /// Torderel.ProCheckViewer: the viewer's archive search (SearchControllerViewer over the Importer, its fields from the start arguments), the
    /// archive's links and the hand-over to ProCheck.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance of the test class, and xUnit creates one instance per test, so
        /// tests never share an archive. File.Delete does not fail when a test wrote no archive.
        /// </summary>
        private readonly string archive = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N") + ".zip");

        public void Dispose()
        {
            File.Delete(archive);
        }

        /// <summary>An archive as the Exporter writes it: tree.xml and one XML entry per process.</summary>
        private void WriteArchive(params Process[] processes)
        {
            var tree = new TreeEntryList();
            // Tree entries are numbered from 1 in argument order, carry the visible flag and point
            // to their process by UniqueID.
            foreach (Process process in processes)
                tree.Add(new TreeEntry { TreeEntryID = tree.Count + 1, TreeEntryUniqueID = process.UniqueID + "-t", TreeEntryName = process.ProcessName, TreeEntryVisibleKZ = 1, ProcessUniqueID = process.UniqueID });
            using (var zip = ZipArchiveExtension.CreateArchive(archive))
            {
                zip.WriteContent(DataExchangeBase.TreeZipContentName, DataSerializer.Serialize(tree));
                // Each process is stored under its lower-cased UniqueID plus .xml, serialized as
                // IProcess, next to the tree entry named by TreeZipContentName.
                foreach (Process process in processes)
                    zip.WriteContent(process.UniqueID.ToLowerInvariant() + ".xml", DataSerializer.Serialize<IProcess>(process));
            }
        }

        private static Process SampleProcess(string uniqueId, string name)
        {
            // The header (type 0) and the two points (type 1) get the unique IDs uniqueId-h, -1
            // and -2; the link tests rely on -2 to target the second point of another process.
            // RecalcActivities runs once all three activities have been added.
            var process = new Process { ProcessID = -1, UniqueID = uniqueId, Version = 1, ProcessName = name, AnlageDatum = new DateTime(2020, 1, 2), AenderungDatum = new DateTime(2020, 1, 3) };
            process.ActivitiesBase.Add(new ActivityBase { ActivityID = -1, ActivityUniqueID = uniqueId + "-h", ActivityType = 0, ActivityName = "Prozessinformationen", ActivityDetail = "Kopf" });
            process.ActivitiesBase.Add(new ActivityBase { ActivityID = -2, ActivityUniqueID = uniqueId + "-1", ActivityType = 1, ActivityNr = "1", ActivityName = "Belege anfordern", ActivityDetail = "Alle Belege des Jahres anfordern", ActivityCheckKZ = 1 });
            process.ActivitiesBase.Add(new ActivityBase { ActivityID = -3, ActivityUniqueID = uniqueId + "-2", ActivityType = 1, ActivityNr = "2", ActivityName = "Kontoauszuege pruefen", ActivityDetail = "Auszuege auf Vollstaendigkeit pruefen", ActivityCheckKZ = 1 });
            process.RecalcActivities();
            return process;
        }

        [Fact]
        public void SearchFindsPointsOfAllArchivedProcessesAndMapsTheirIds()
        {
            WriteArchive(SampleProcess("p-a", "Jahresabschluss GmbH"), SampleProcess("p-b", "Lohn Belege"));

            using (var importer = new Importer(archive, null))
            {
                var search = new SearchControllerViewer(importer);

                // With null fields, the search also covers the point details. "vollstaendigkeit"
                // matches "Vollstaendigkeit" in point 2 of both processes regardless of case,
                // which gives two hits in archive order.
                var hits = search.Search(null, "vollstaendigkeit");
                Assert.Equal(new[] { "Kontoauszuege pruefen", "Kontoauszuege pruefen" }, hits.Select(h => h.ProzesspunktBezeichnung));
                // Each hit carries a numeric ProcessID, which GetUniqueId maps back to the
                // archived unique ID.
                Assert.Equal(new[] { "p-a", "p-b" }, hits.Select(h => search.GetUniqueId(h.ProcessID)));

                // The fields come from the start argument -suchart; the process name is found on the header point, shown
                // as the process information.
                var byName = search.Search(new StartArguments(new[] { archive, "-suchart", "ProcessName" }).SearchFields, "lohn");
                Assert.Equal("Prozessinformationen", byName.OfType<ProcessSearch>().Single().ProzesspunktBezeichnung);
                Assert.Equal("p-b", search.GetUniqueId(byName.OfType<ProcessSearch>().Single().ProcessID));

                // Restricted to ActivityName, "kontoauszuege" matches the name of point 2 in each
                // process, which gives two hits.
                Assert.Equal(2, search.Search(new StartArguments(new[] { archive, "-suchart", "ActivityName" }).SearchFields, "kontoauszuege").Count);

                // Empty search text gives null rather than an empty list, and an ID the search
                // never handed out maps to an empty string.
                Assert.Null(search.Search(null, string.Empty));
                Assert.Equal(string.Empty, search.GetUniqueId(3));
            }
        }

        [Fact]
        public void LinksOfTheArchiveLeadToItsFileAndItsProcess()
        {
            Process withLinks = SampleProcess("p-a", "Jahresabschluss GmbH");
            var file = new CallingFunction { FunctionKey = "VGS00001" };
            file.AddFunctionParameter(VGSParameterKeys.LINK, "hilfe.txt");
            var process = new CallingFunction { FunctionKey = "VGS00008" };
            process.AddFunctionParameter(VGSParameterKeys.PROCESS_UNIQUEID_LINK, "p-b");
            process.AddFunctionParameter(VGSParameterKeys.UNIQUE_IDENTIFIER, "p-b-2");
            // Both links go on ActivitiesBase[1], the first numbered point of p-a after the
            // header.
            withLinks.ActivitiesBase[1].CallingFunctions.Add(file);
            withLinks.ActivitiesBase[1].CallingFunctions.Add(process);
            WriteArchive(withLinks, SampleProcess("p-b", "Lohn"));
            // The file the link names is added to the finished archive in update mode, as an extra
            // entry beside the tree and process entries.
            using (var zip = ZipFile.Open(archive, ZipArchiveMode.Update))
                zip.WriteContent("hilfe.txt", "Arbeitshilfe");

            using (var importer = new Importer(archive, null))
            {
                var links = importer.GetProcess("p-a", true).ActivitiesBase[1].CallingFunctions;

                // The viewer extracts the file of the archive to the path the link names, then starts it.
                string path = links[0].GetFunctionParameterValue(VGSParameterKeys.LINK);
                // ExtractToTempFile writes the entry to the very path the link holds, which is why
                // the same path is read back.
                importer.EmbeddedFiles.ExtractToTempFile(path);
                Assert.Equal("Arbeitshilfe", File.ReadAllText(path));
                // On import, both existence flags of the process link are set to the True string,
                // because the archive holds the target process p-b and its point p-b-2, the second
                // point that SampleProcess creates.
                Assert.Equal(bool.TrueString, links[1].GetFunctionParameterValue(VGSParameterKeys.VGSCID_ACTIVITY_EXISTS));
                Assert.Equal(bool.TrueString, links[1].GetFunctionParameterValue(VGSParameterKeys.VGSCID_INNER_PROCESS_EXISTS));
            }
        }

        [Fact]
        public void ProcessLinkToAProcessTheArchiveLacksIsNotStartable()
        {
            Process withLinks = SampleProcess("p-a", "Jahresabschluss GmbH");
            // p-b is in the archive and p-x is not; a Bezeichnung equal to the target tells the
            // two links apart.
            foreach (string target in new[] { "p-b", "p-x" })
            {
                var link = new CallingFunction { FunctionKey = "VGS00008", Bezeichnung = target };
                link.AddFunctionParameter(VGSParameterKeys.PROCESS_UNIQUEID_LINK, target);
                link.AddFunctionParameter(VGSParameterKeys.UNIQUE_IDENTIFIER, target + "-2");
                withLinks.ActivitiesBase[1].CallingFunctions.Add(link);
            }

            WriteArchive(withLinks, SampleProcess("p-b", "Lohn"));

            using (var importer = new Importer(archive, null))
            {
                // As the viewer's window shows the points of a process: only the link whose target the archive holds can be
                // clicked; the other one would open the missing process p-x.
                var links = importer.GetProcess("p-a", true).ActivitiesBase[1].CallingFunctions;
                // The links keep the order in which they were added: links[0] targets p-b and
                // links[1] targets p-x.
                Assert.True(Viewer.CanStartFunction(links[0]));
                Assert.False(Viewer.CanStartFunction(links[1]));
                // Asking the importer for the missing process itself throws ArgumentNullException.
                Assert.Throws<ArgumentNullException>(() => importer.GetProcess("p-x", true));
            }
        }

        /// <summary>
        /// The archive path is still unused, so the constructor finds no file. Once plain text is
        /// written there, opening it as a zip fails with InvalidDataException.
        /// </summary>
        [Fact]
        public void MissingFileAndBrokenArchiveStopTheImporter()
        {
            // The viewer's window opens the file as the application runs; the exception goes to its error window.
            Assert.Throws<FileNotFoundException>(() => new Importer(archive, null));
            File.WriteAllText(archive, "kein Archiv");
            Assert.Throws<InvalidDataException>(() => new Importer(archive, null));
        }

        [Fact]
        public void HandOverToProCheckReportsMissingFileAndMissingProCheck()
        {
            // Import checks for the file first and reports FileNotFound before trying to start
            // anything.
            Assert.Equal(ImportSuccess.FileNotFound, ProCheck.Import(archive));

            // ProCheck is not installed here, so its start cannot succeed.
            WriteArchive(SampleProcess("p-c", "Lohn"));
            Assert.False(ProCheck.IsInstalled);
            // With a valid archive but no installed ProCheck, the result is NotStarted rather than
            // an exception.
            Assert.Equal(ImportSuccess.NotStarted, ProCheck.Import(archive));
        }
    }
}
