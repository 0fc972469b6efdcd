/*
 * Files an own contract through MusterManager with special characters in its file name, title and
 * note. DocumentCreator then writes a temporary copy of the stored binary, with an HTML expertise
 * page beside it. VgmProgram provides the managers and the template data. The test belongs to the
 * database collection, so it never runs in parallel with other tests using that database.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.IXRENEX.Business;
using Xunit;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>DocumentCreator — the temporary copy of a filed template and its HTML expertise.</summary>
    [Collection(VgmDatabaseCollection.Name)]
    public class DocumentCreatorTests
    {
        [Fact]
        public void FiledTemplate_GetsTemporaryCopy_AndExpertisePage()
        {
            using (var program = new VgmProgram())
            {
                string file = program.Data.WriteTemplateFile("kauf & tausch.doc", "Kaufvertrag Inhalt");
                var dokument = program.MusterManager.CreateMaskenDatenDokument("MUV");
                dokument.Bezeichnung = "Kauf <Tausch>";
                dokument.Quelle = "Kanzlei";
                dokument.Pfad = file;
                dokument.Notiz = "erste Zeile" + Environment.NewLine + "zweite & letzte";
                dokument.Stand = new DateTime(2024, 1, 15);
                dokument.RechtsgebietId = Guid.Empty;
                program.MusterManager.SaveMaskenDatenDokument(dokument);
                // The filing id is found by the title and note, a pair only this test uses.
                int ablageId = program.DataManager.ReadAblageKanzleiweit().Single(a => a.Bezeichnung == "Kauf <Tausch>" && a.Notiz == dokument.Notiz).IdAblageKanzleiweit;

                DocumentDescriptor descriptor = program.MusterManager.CreateDocumentDescriptor(ablageId);
                descriptor.BasePath = Path.Combine(program.Data.Root, "temp");
                program.DocumentCreator.CreateTempDocument(descriptor, program.MusterManager.GetDokBinary(ablageId));

                string copy = program.DocumentCreator.GetTempDocumentName(descriptor);
                // The copy lies in a folder named after the filing id under the base path, and it
                // keeps the source file's name.
                Assert.Equal(Path.Combine(descriptor.BasePath, ablageId.ToString(), "kauf & tausch.doc"), copy);
                Assert.Equal("Kaufvertrag Inhalt", File.ReadAllText(copy));
                // An existing copy (possibly open) is never overwritten.
                program.DocumentCreator.CreateTempDocument(descriptor, new byte[] { 1, 2, 3 });
                Assert.Equal("Kaufvertrag Inhalt", File.ReadAllText(copy));

                // The expertise page takes the copy's name with an .htm extension.
                program.DocumentCreator.CreateTempDocumentExpertise(descriptor);
                string page = File.ReadAllText(program.DocumentCreator.GetTempDocumentExpertiseName(descriptor));
                Assert.Equal(Path.Combine(descriptor.BasePath, ablageId.ToString(), "kauf & tausch.htm"), program.DocumentCreator.GetTempDocumentExpertiseName(descriptor));
                // Title and file name are HTML-escaped, the date uses the short date format, line
                // breaks in the note become br tags, and no template placeholder is left in the
                // page.
                Assert.Contains("Kauf &lt;Tausch&gt;", page);
                Assert.Contains("(" + new DateTime(2024, 1, 15).ToShortDateString() + ")", page);
                Assert.Contains("<a href=\"javascript:openword('kauf &amp; tausch.doc');\">Kauf &lt;Tausch&gt; &#246;ffnen</a>", page);
                Assert.Contains("erste Zeile<br/>zweite &amp; letzte", page);
                Assert.DoesNotContain("<%", page);
            }
        }
    }
}
