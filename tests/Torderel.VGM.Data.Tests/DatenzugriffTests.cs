/*
 * Tests Datenzugriff on template data under a temporary root that serves as both the data path and
 * the configuration path. It covers reading the vendor and own XML catalogues, filing own
 * templates, skipping duplicate titles and sources, the lock file, and deleting own templates.
 * Each change is confirmed through a fresh Datenzugriff on the same root, which reads the
 * catalogues again from disk. A foreign lock file leaves the data unread and blocks filing until
 * it is forced open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.VGM.Interface;
using Xunit;
using static Torderel.VGM.Data.DatenzugriffGlobals;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>Datenzugriff reads and writes the XML template catalogues under the data path, with the lock file.</summary>
    public class DatenzugriffTests
    {
        [Fact]
        public void ReadsTheCatalogues_AndFilesAnOwnTemplate()
        {
            using (var data = new TemplateData())
            {
                // Created through the provider, the instance has already read the catalogues, and
                // reading leaves no lock file behind.
                var datenzugriff = (Datenzugriff)new DatenzugriffProvider().InstanceDatenzugriff(data.Root);

                Assert.True(datenzugriff.SindDatenEingelesen);
                Assert.False(File.Exists(data.LockFile));
                Assert.Equal(new[] { "Arbeitsrecht", "Erbrecht" }, datenzugriff.Rechtsgebiete.Select(r => r.sRechtsgebiet));
                Assert.Equal("Torderel Muster", datenzugriff.Quellen.Single().sQuelle);
                // Vendor paths lose their "vertraege\" segment; own relative paths lie under the data path.
                DatenMuster testament = datenzugriff.MusterVertraegeTorderel.Single(m => m.guidMuster == TemplateData.VertragTestament);
                // The vendor contract's path stays relative once the segment is dropped, while the
                // own contract's path is resolved to a full path under the data path.
                Assert.Equal("testament.doc", testament.sFilePath);
                Assert.True(testament.bFromTorderel);
                DatenMuster eigen = datenzugriff.Muster.Single(m => m.guidMuster == TemplateData.VertragEigen);
                Assert.Equal(Path.Combine(data.Root, @"eigenemuster\daten\vertraege\eigen.doc"), eigen.sFilePath);
                Assert.False(eigen.bFromTorderel);
                Assert.Equal(2, datenzugriff.MusterSchreibenTorderel.Count);
                // Each vendor letter carries the empty GUID as its only legal area.
                Assert.All(datenzugriff.MusterSchreibenTorderel, m => Assert.Equal(new[] { Guid.Empty }, m.guidRechtsgebiete));

                // Filing an own contract: new title and source are added to the own catalogues, the file is copied.
                DatenBezeichnung bezeichnung = datenzugriff.AddBezeichnung(" Gesellschaftsvertrag ");
                DatenQuelle quelle = datenzugriff.AddQuelle("Kanzlei");
                string source = data.WriteTemplateFile("gv.doc", "GmbH-Vertrag");
                DatenRechtsgebiet arbeitsrecht = datenzugriff.Rechtsgebiete[0];
                Assert.True(datenzugriff.AddMuster(MusterTyp.Vertrag, source, new List<DatenBezeichnung> { bezeichnung }, quelle, new DateTime(2022, 3, 4), new List<DatenRechtsgebiet> { arbeitsrecht }, "meine Notiz"));
                // Filing takes the lock and releases it again, so no lock file is left once
                // AddMuster returns.
                Assert.False(File.Exists(data.LockFile));

                // The constructor takes the data path, then the configuration path. A fresh
                // instance proves the filing was written to disk.
                var fresh = new Datenzugriff(data.Root, data.Root);
                DatenMuster filed = fresh.Muster.Single(m => m.sNotiz == "meine Notiz");
                Assert.Equal(MusterTyp.Vertrag, filed.eMusterTyp);
                Assert.Equal(new[] { bezeichnung.guidBezeichnung }, filed.guidBezeichnungen);
                Assert.Equal(quelle.guidQuelle, filed.guidQuelle);
                Assert.Equal(new[] { arbeitsrecht.guidRechtsgebiet }, filed.guidRechtsgebiete);
                Assert.Equal(new DateTime(2022, 3, 4), filed.dtStand);
                // The filed path points at the copy, which holds the source content and is marked
                // read-only.
                Assert.Equal("GmbH-Vertrag", File.ReadAllText(filed.sFilePath));
                Assert.True(File.GetAttributes(filed.sFilePath).HasFlag(FileAttributes.ReadOnly));
                // Adding the same title in another case and without blanks returns the stored
                // entry, not a new one.
                Assert.Equal(bezeichnung.guidBezeichnung, fresh.AddBezeichnung("gesellschaftsvertrag").guidBezeichnung);
            }
        }

        [Fact]
        public void AnOwnChecklist_IsReadBack_AndKeepsItsTitle()
        {
            using (var data = new TemplateData())
            {
                var datenzugriff = new Datenzugriff(data.Root, data.Root);
                DatenBezeichnung bezeichnung = datenzugriff.AddBezeichnung("Jahresabschluss");
                string source = data.WriteTemplateFile("ja.doc", "Checkliste Jahresabschluss");
                Assert.True(datenzugriff.AddMuster(MusterTyp.Checkliste, source, new List<DatenBezeichnung> { bezeichnung }, datenzugriff.Quellen[0], new DateTime(2022, 3, 4), new List<DatenRechtsgebiet>(), "Abschluss"));

                // A checklist filed without legal areas still keeps its titles, and the new title
                // is among the own titles a fresh instance reads.
                var fresh = new Datenzugriff(data.Root, data.Root);
                Assert.Equal(new[] { bezeichnung.guidBezeichnung }, fresh.Muster.Single(m => m.eMusterTyp == MusterTyp.Checkliste).guidBezeichnungen);
                Assert.Contains(fresh.Bezeichnungen, b => b.guidBezeichnung == bezeichnung.guidBezeichnung);
            }
        }

        [Fact]
        public void TitlesAndSources_AreNotDuplicated_CaseAndBlanksIgnored()
        {
            using (var data = new TemplateData())
            {
                var datenzugriff = new Datenzugriff(data.Root, data.Root);
                // A title that differs only in case and surrounding blanks maps to the vendor
                // entry's GUID, and a matching source maps to the vendor source.
                Assert.Equal(TemplateData.BezArbeitsvertrag, datenzugriff.AddBezeichnung("  arbeitsVERTRAG ").guidBezeichnung);
                Assert.Equal(TemplateData.QuelleTorderel, datenzugriff.AddQuelle("torderel muster").guidQuelle);
                // These look-ups create no own title or source, so the own sources file holds no
                // source element.
                Assert.Empty(datenzugriff.Bezeichnungen.Where(b => !b.fromTORDEREL));
                Assert.DoesNotContain("<quelle>", File.ReadAllText(Path.Combine(data.Root, @"eigenemuster\config\quellen_user.xml")));
            }
        }

        [Fact]
        public void ForeignLockFile_StopsReadingAndFiling_UntilReleased()
        {
            using (var data = new TemplateData())
            {
                // A lock file of another user, present before construction, makes the new instance
                // skip reading.
                File.WriteAllText(data.LockFile, "<lock><user>other</user></lock>");

                var datenzugriff = new Datenzugriff(data.Root, data.Root);
                Assert.False(datenzugriff.SindDatenEingelesen);
                Assert.Empty(datenzugriff.MusterVertraegeTorderel);
                Assert.False(datenzugriff.Lock());
                string source = data.WriteTemplateFile("neu.doc", "x");
                // Filing is refused as well, and the own letters catalogue is never created while
                // the foreign lock stays.
                Assert.False(datenzugriff.AddMuster(MusterTyp.Anschreiben, source, new List<DatenBezeichnung>(), new DatenQuelle(), DateTime.Today, new List<DatenRechtsgebiet>(), "n"));
                Assert.False(File.Exists(Path.Combine(data.Root, @"eigenemuster\config\schreiben_eigene.xml")));
                Assert.True(File.Exists(data.LockFile));

                // ForceUnlock removes the foreign lock, after which LeseDaten reads the catalogues
                // on demand.
                datenzugriff.ForceUnlock();
                Assert.True(datenzugriff.LeseDaten());
                Assert.Equal(2, datenzugriff.MusterVertraegeTorderel.Count);

                // Nested locks of one instance keep the lock file until the last release.
                Assert.True(datenzugriff.Lock());
                Assert.True(datenzugriff.Lock());
                // The first Unlock only undoes the inner Lock. The file stays, and a new instance
                // meanwhile still finds the data locked and reads nothing.
                datenzugriff.Unlock();
                Assert.True(File.Exists(data.LockFile));
                Assert.False(new Datenzugriff(data.Root, data.Root).SindDatenEingelesen);
                // The last release deletes the lock file.
                datenzugriff.Unlock();
                Assert.False(File.Exists(data.LockFile));
            }
        }

        [Fact]
        public void MissingConfigurationPath_IsRefused()
        {
            using (var data = new TemplateData())
            {
                // A configuration path that doesn't exist makes the constructor throw, naming the
                // parameter sKonfigPfadMusterverwaltung.
                var refused = Assert.Throws<ArgumentException>(() => new Datenzugriff(data.Root, Path.Combine(data.Root, "fehlt")));
                Assert.Equal("sKonfigPfadMusterverwaltung", refused.ParamName);
            }
        }

        [Fact]
        public void DeletingAnOwnTemplate_RemovesOneLegalAreaAtATime_ThenTheTemplateAndItsFile()
        {
            using (var data = new TemplateData())
            {
                var datenzugriff = new Datenzugriff(data.Root, data.Root);
                // Both legal areas are filed with the template, so it starts with two areas.
                List<DatenRechtsgebiet> beide = datenzugriff.Rechtsgebiete;
                string source = data.WriteTemplateFile("zwei.doc", "zwei Gebiete");
                datenzugriff.AddMuster(MusterTyp.Vertrag, source, new List<DatenBezeichnung>(), datenzugriff.Quellen[0], DateTime.Today, beide, "zwei");
                DatenMuster muster = datenzugriff.Muster.Single(m => m.sNotiz == "zwei");

                // Deleting with one legal area only takes that area off the template, and the
                // template and its copied file stay.
                datenzugriff.LoescheMuster(MusterTyp.Vertrag, muster.guidMuster, beide[0].guidRechtsgebiet);
                DatenMuster rest = new Datenzugriff(data.Root, data.Root).Muster.Single(m => m.sNotiz == "zwei");
                Assert.Equal(new[] { beide[1].guidRechtsgebiet }, rest.guidRechtsgebiete);
                Assert.True(File.Exists(muster.sFilePath));

                // Deleting with the last area removes the template and its file. The own contract
                // that was there from the start is left untouched.
                datenzugriff.LoescheMuster(MusterTyp.Vertrag, muster.guidMuster, beide[1].guidRechtsgebiet);
                Assert.DoesNotContain(new Datenzugriff(data.Root, data.Root).Muster, m => m.sNotiz == "zwei");
                Assert.False(File.Exists(muster.sFilePath));
                Assert.Contains(new Datenzugriff(data.Root, data.Root).Muster, m => m.guidMuster == TemplateData.VertragEigen);
            }
        }
    }
}
