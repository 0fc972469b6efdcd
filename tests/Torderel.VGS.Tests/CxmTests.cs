/*
 * Tests the legacy .cxm format. CxmDecoder writes and reads the text of such a file,
 * ImporterOldFormat.IsSupported recognises it, and ProcessImporter, TreeEntryFactory and the
 * archive Importer turn its content into processes, activities and calling functions. Each test
 * instance gets its own temp path, which Dispose deletes; File.Delete does not throw if the test
 * never wrote the file.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.DataExchange.OldFormat;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel_VGS_CLR;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>Legacy .cxm export and import through the CxmDecoder replacement.</summary>
    public class CxmTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh GUID and no two
        /// tests share a file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "vgs-" + Guid.NewGuid().ToString("N") + ".cxm");

        public void Dispose()
        {
            File.Delete(this.file);
        }

        [Fact]
        public void EncodedArchiveDecodesToTheSameTextAndIsRecognised()
        {
            // Umlauts and an escaped ampersand make the round trip prove that both the character
            // encoding and the entity come back unchanged.
            const string xml = "<Vorlagen><VL Guid=\"g\" VlName=\"Ä &amp; Ö\" /></Vorlagen>";

            // Decoding uses a fresh CxmDecoder, so nothing carries over from the instance that
            // encoded.
            Assert.True(new CxmDecoder().Encode(this.file, xml));

            Assert.True(ImporterOldFormat.IsSupported(this.file));
            Assert.Equal(xml, new CxmDecoder().Decode(this.file));
        }

        [Fact]
        public void DecodeRefusesFilesThatAreNoArchive()
        {
            // Plain XML is not an encoded archive, so IsSupported must answer false. Decode must
            // return null rather than throw, both here and for a path that does not exist.
            File.WriteAllText(this.file, "<Vorlagen />");

            Assert.False(ImporterOldFormat.IsSupported(this.file));
            Assert.Null(new CxmDecoder().Decode(this.file));
            Assert.Null(new CxmDecoder().Decode(this.file + ".missing"));
        }

        [Fact]
        public void ProcessEntryOfTheOldFormatNamesTheEmployeeOfItsNumber()
        {
            // The creating employee and the last-changing employee differ, so the assertions can
            // show which one the entry takes.
            var prozess = new Prozess { Guid = "g", VlName = "Lohn", VlAnlageMiNukoNr = 1, VlAnlageMiNukoName = "Anna", VlAenderungMiNukoNr = 2, VlAenderungMiNukoName = "Bert" };

            var entry = TreeEntryFactory.CreateProcessTreeEntry(prozess, null, null);

            // The entry takes the last-change number 2 and its name, not the creating one.
            Assert.Equal(2, entry.MitarbeiterNummer);
            Assert.Equal("Bert", entry.MitarbeiterName);
        }

        [Fact]
        public void TemplateFolderLinkOfTheOldFormatKeepsItsPathAndItsExplorerFlag()
        {
            // Verbatim string; its percent-delimited parts must reach the function parameter
            // exactly as written.
            const string path = @"%TORDEREL\DATEN\DOKORG\%\VORLAGEN%\Briefe";
            // The third field value is "ToolBox," followed by the path. The assertions below show
            // the part after the comma becoming FileName and the prefix setting ToolbarVisible.
            // Encode's result is not checked here.
            new CxmDecoder().Encode(this.file, "<Check><VL Guid=\"v\" VlID=\"1\" VlName=\"Briefe\" VlDatum=\"2024-01-02T00:00:00\" VlAenderungDat=\"2024-01-02T00:00:00\"><VP VpUniqueID=\"p\" VpEbene=\"0\" VpRangfolge=\"0\"><VF VfFtID=\"4\" VfFeldwert=\"Vorlagen\" VfDokumentRangfolge=\"0\" VfFeldwert3=\"ToolBox," + path + "\" /></VP></VL></Check>");

            // Each Single step requires exactly one process, and exactly one calling function
            // across all of its activities.
            var function = new ProcessImporter(this.file, new VgsProgram().BusinessController, false).GetAllProcesses().Single().ActivitiesBase.SelectMany(a => a.CallingFunctions).Single();

            Assert.Equal("VGS00005", function.FunctionKey);
            Assert.Equal(path, function.GetFunctionParameterValue(VGSParameterKeys.FileName));
            Assert.Equal("True", function.GetFunctionParameterValue(VGSParameterKeys.ToolbarVisible));
        }

        [Fact]
        public void ExportedProcessIsImportedWithItsPoints()
        {
            var program = new VgsProgram();
            var uniqueId = "cxm-" + Guid.NewGuid().ToString("N");
            // StoreReleasedProcess puts a released process into the database and returns its tree
            // entries, which DoExport writes to the file.
            var tree = ExchangeData.StoreReleasedProcess(program, uniqueId, "Lohnabrechnung");

            new ProcessExporter(program.BusinessController).DoExport(tree, this.file, true);

            var importer = new ProcessImporter(this.file, program.BusinessController, false);
            var process = importer.GetAllProcesses().Single();
            Assert.Equal(uniqueId, process.UniqueID);
            Assert.Equal("Lohnabrechnung", process.ProcessName);
            // Only container activities are compared, in their stored order.
            Assert.Equal(
                new[] { "Belege anfordern", "Kontoauszuege pruefen", "Abschluss erstellen" },
                process.ActivitiesBase.Where(a => a.ActivityType == ActivityType.Container).Select(a => a.ActivityName));
            // The child activity's id is the process id with "-11" appended, as ExchangeData
            // builds it.
            var child = process.ActivitiesBase.Single(a => a.ActivityUniqueID == uniqueId + "-11");
            Assert.Equal("BH", child.Qualification.QualificationShortName);
            var function = child.CallingFunctions.Single();
            Assert.Equal("VGS00004", function.FunctionKey);
            Assert.Equal("www.example.org/info", function.GetFunctionParameterValue(VGSParameterKeys.LINK));
            // The folder entry appears in the importer's tree list too, with TreeEntryFolderKZ 1.
            Assert.True(importer.TreeEntryList.Any(t => t.TreeEntryName == "Ordner" && t.TreeEntryFolderKZ == 1));

            // The viewer reads the file through the archive importer, its links with their targets.
            using (var viewerImporter = new Importer(this.file, program.BusinessController))
            {
                // The archive Importer reads the same file; it is IDisposable and is disposed once
                // the check is done.
                var link = viewerImporter.GetProcess(uniqueId).ActivitiesBase.Single(a => a.ActivityUniqueID == uniqueId + "-11").CallingFunctions.Single();
                Assert.Equal("www.example.org/info", link.GetFunctionParameterValue(VGSParameterKeys.LINK));
            }
        }
    }
}
