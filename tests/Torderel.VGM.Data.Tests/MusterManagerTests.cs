/*
 * Drives MusterManager against the test database and template data. It files an own letter
 * firm-wide and finds it again in the template selection, then loads, updates and deletes it. It
 * also lists contracts per legal area from vendor, own and assistant sources. Own filings carry a
 * GUID in their title, so runs against the shared database never collide. A loaded screen goes
 * back into SaveMaskenDatenDokument, which updates the filing it came from instead of adding a new
 * one.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.IXRENEX.Data;
using Torderel.VGM.Interface;
using Xunit;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>MusterManager — template screens and the firm-wide filed documents.</summary>
    [Collection(VgmDatabaseCollection.Name)]
    public class MusterManagerTests
    {
        [Fact]
        public void OwnLetter_IsFiledFirmWide_ListedWithTheVendorLetters_LoadedAndDeleted()
        {
            using (var program = new VgmProgram())
            {
                IMusterManager manager = program.MusterManager;
                string name = "Mahnung " + Guid.NewGuid().ToString("N");
                string file = program.Data.WriteTemplateFile("mahnung.doc", "Mahnung Inhalt");

                IMaskenDatenDokument neu = manager.CreateMaskenDatenDokument("MUB");
                // A new screen has AblageId -1 until it is saved, and it offers the vendor letter
                // titles and both legal areas.
                Assert.Equal(-1, neu.AblageId);
                Assert.Contains("Abmahnung", neu.Bezeichnungen);
                Assert.Equal(new[] { "Arbeitsrecht", "Erbrecht" }, neu.Rechtsgebiete.Select(r => r.Bezeichnung));
                neu.Bezeichnung = name;
                neu.Quelle = "Quelle " + name;
                neu.Pfad = file;
                neu.Notiz = "Zeile1";
                neu.Stand = new DateTime(2023, 11, 30);
                neu.RechtsgebietId = Globals.RechtsgebietGuids.Arbeitsrecht;
                manager.SaveMaskenDatenDokument(neu);

                IMaskenDatenMusterauswahl auswahl = manager.CreateMaskenDatenMusterauswahl();
                IMaskenDatenMusterInListe eigen = auswahl.MusterInListe.Single(m => m.Bezeichnung == name);
                Assert.Equal("Quelle " + name, eigen.Quelle);
                Assert.Equal(new DateTime(2023, 11, 30), eigen.Stand);
                // An own filing appears with its source and date but carries no InternalData.
                Assert.Null(eigen.InternalData);
                IMaskenDatenMusterInListe abmahnung = auswahl.MusterInListe.Single(m => m.Bezeichnung == "Abmahnung");
                Assert.Equal(TemplateData.SchreibenAbmahnung, abmahnung.Id);
                Assert.Equal("Torderel Muster", abmahnung.Quelle);
                // The selection is sorted by title.
                Assert.Equal(auswahl.MusterInListe.Select(m => m.Bezeichnung).OrderBy(b => b), auswahl.MusterInListe.Select(m => m.Bezeichnung));
                int ablageId = eigen.AblageId.Value;

                // Loading by filing id gives back the type, note and legal area, with the filed
                // title and source among the lists offered.
                IMaskenDatenDokument geladen = manager.CreateMaskenDatenDokument(ablageId);
                Assert.Equal("MUB", geladen.Typ);
                Assert.Equal("Zeile1", geladen.Notiz);
                Assert.Equal(Globals.RechtsgebietGuids.Arbeitsrecht, geladen.RechtsgebietId);
                Assert.Contains(name, geladen.Bezeichnungen);
                Assert.Contains(geladen.Quellen, q => q.Bezeichnung == "Quelle " + name);
                Assert.Equal("MUB", manager.DokumentArt(ablageId));
                Assert.Equal(File.ReadAllBytes(file), manager.GetDokBinary(ablageId));

                // Saving again updates the filing; the source now offered is not filed twice.
                geladen.Notiz = "geändert";
                manager.SaveMaskenDatenDokument(geladen);
                Assert.Equal("geändert", program.DataManager.ReadSingleAblageKanzleiweit(ablageId).Notiz);
                // The source is filed as a firm-wide document of its own, of type QEL; after the
                // second save exactly one such document carries it.
                Assert.Equal(1, program.DataManager.ReadAlleDokumenteKanzleiweit().Count(d => d.ArtDokument == "QEL" && program.DataManager.ReadSingleAblageKanzleiweit(d.IdAblageKanzleiweit).Bezeichnung == "Quelle " + name));

                // Deleting removes the filing and drops it from a new selection.
                manager.DeleteDokument(ablageId);
                Assert.Null(program.DataManager.ReadSingleAblageKanzleiweit(ablageId));
                Assert.DoesNotContain(manager.CreateMaskenDatenMusterauswahl().MusterInListe, m => m.Bezeichnung == name);
            }
        }

        [Fact]
        public void ContractSelection_FiltersByLegalArea_WithVendorOwnAndAssistantContracts()
        {
            using (var program = new VgmProgram())
            {
                IMusterManager manager = program.MusterManager;
                var datenzugriff = program.Root.Services.Get<IDatenzugriffProvider>().InstanceDatenzugriff(program.Data.Root);
                DatenzugriffGlobals.DatenMuster arbeitsvertrag = datenzugriff.MusterVertraegeTorderel.Single(m => m.guidMuster == TemplateData.VertragArbeitsvertrag);
                string name = "Mein Arbeitsvertrag " + Guid.NewGuid().ToString("N");
                // The vendor contract from the catalogue is saved as an own contract with a new
                // title and source.
                manager.SaveTemplateDocument(arbeitsvertrag, name, "Eigene Quelle " + name);
                // An assistant contract of type VTA is written straight into the firm-wide table
                // for the Erbrecht area, with a null last argument.
                IDokumente_Kanzleiweit ezf = program.DataManager.WriteDokumentKanzleiweit(-1, "Assistent " + name, null, "VTA", "VTA", "ezf", Globals.RechtsgebietGuids.Erbrecht.ToString(), 0, "1.0", null);

                IMaskenDatenVertragsauswahl arbeitsrecht = manager.CreateMaskenDatenVertragsauswahl(Globals.RechtsgebietGuids.Arbeitsrecht);
                IMaskenDatenVertragInListe vendor = arbeitsrecht.VertragInListe.Single(v => v.Id == TemplateData.VertragArbeitsvertrag);
                Assert.Equal("Arbeitsvertrag", vendor.Bezeichnung);
                Assert.Equal("Arbeitsrecht", vendor.Rechtsgebiet);
                // The vendor contract is flagged as an assistant contract, while the own copy of
                // it is not.
                Assert.True(vendor.Vertragsassistent);
                IMaskenDatenVertragInListe own = arbeitsrecht.VertragInListe.Single(v => v.Bezeichnung == name);
                Assert.Equal("Arbeitsrecht", own.Rechtsgebiet);
                Assert.Equal("Eigene Quelle " + name, own.Quelle);
                Assert.Equal(new DateTime(2020, 5, 1), own.Stand);
                Assert.False(own.Vertragsassistent);
                // Filtering by Arbeitsrecht leaves out both the vendor testament and the Erbrecht
                // assistant.
                Assert.DoesNotContain(arbeitsrecht.VertragInListe, v => v.Id == TemplateData.VertragTestament || v.Bezeichnung == "Assistent " + name);
                // The own copy is stored with the vendor file's bytes as type MUV.
                Assert.Equal(File.ReadAllBytes(program.Data.ArbeitsvertragFile), manager.GetDokBinary(own.AblageId.Value));
                Assert.Equal("MUV", manager.DokumentArt(own.AblageId.Value));

                // A null legal area lists every contract; the assistant shows its area by name and
                // has no Stand.
                IMaskenDatenVertragsauswahl alle = manager.CreateMaskenDatenVertragsauswahl(null);
                IMaskenDatenVertragInListe assistent = alle.VertragInListe.Single(v => v.Bezeichnung == "Assistent " + name);
                Assert.True(assistent.Vertragsassistent);
                Assert.Equal("Erbrecht", assistent.Rechtsgebiet);
                Assert.Null(assistent.Stand);
                Assert.Contains(alle.VertragInListe, v => v.Id == TemplateData.VertragTestament);

                // Legal area names are matched ignoring case and an unknown name gives null; a
                // vendor template path maps to the area it is filed under.
                Assert.Equal(Globals.RechtsgebietGuids.Erbrecht, manager.RetrieveRechtsgebietId("erbRECHT"));
                Assert.Null(manager.RetrieveRechtsgebietId("Steuerrecht"));
                Assert.Equal(Globals.RechtsgebietGuids.Arbeitsrecht, manager.RetrieveRechtsgebietIdFromMusterPath(program.Data.ArbeitsvertragFile));
            }
        }

        [Fact]
        public void EditedAssistantContract_StaysInTheContractSelection()
        {
            using (var program = new VgmProgram())
            {
                IMusterManager manager = program.MusterManager;
                string name = "Assistent " + Guid.NewGuid().ToString("N");
                // This assistant is filed with a date string as its last argument.
                int ablageId = program.DataManager.WriteDokumentKanzleiweit(-1, name, null, "VTA", "VTA", "ezf", Globals.RechtsgebietGuids.Erbrecht.ToString(), 0, "1.0", "05/01/2020").IdAblageKanzleiweit;

                IMaskenDatenDokument geladen = manager.CreateMaskenDatenDokument(ablageId);
                geladen.Notiz = "geändert";
                manager.SaveMaskenDatenDokument(geladen);

                // After it is edited and saved, the filing must still be flagged as an assistant
                // in the full contract list.
                Assert.True(manager.CreateMaskenDatenVertragsauswahl(null).VertragInListe.Single(v => v.Bezeichnung == name).Vertragsassistent);
            }
        }
    }
}
