/*
 * Checks the Checkliste model that the print and GUI parts read: how a process, alone or with an
 * instance, becomes a sequence of Checkpunkt objects. It also checks how status codes map to
 * resource names and texts, and how PrintingCoverage filters by qualification and status. The
 * tests build activity lists by hand, with type 0 as a header point and type 1 as a numbered
 * point, and compare what enumerating the Checkliste yields.
 */
using System;
using System.Linq;
using Torderel.VGS.ClientPlugIn.Presentation.Data;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts.Data;
using Xunit;

namespace Torderel.VGS.Wpf.Tests
{
    /// <summary>
    /// The checklist as the print (Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print) and the GuiParts (Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts) read it, and the print filter.
    /// </summary>
    public class ChecklistTests
    {
        /// <summary>
        /// Builds a checkable instance point (type 1, ActivityCheckKZ 1), named after its number,
        /// with the given status and an optional remark.
        /// </summary>
        private static ActivityInstance Point(string nr, short status, string anmerkung = null)
        {
            return new ActivityInstance { ActivityType = 1, ActivityNr = nr, ActivityName = "Punkt " + nr, ActivityCheckKZ = 1, ActivityStatus = status, ActivityAnmerkung = anmerkung };
        }

        [Fact]
        public void InstanceChecklistYieldsHeaderRemarkAndPointsWithStatusAndHistory()
        {
            var header = new ActivityInstance { ActivityType = 0, ActivityName = "Informationen", ActivityMandantBesonderheit = "Nur Quartalsabschluss" };
            var point = Point("1", 4, "erledigt");
            point.HistoryInfo.Add(new HistoryInfo { HistoryDate = new DateTime(2024, 3, 1, 10, 0, 0), Value = "3", EmployeeName = "Maier" });
            point.HistoryInfo.Add(new HistoryInfo { HistoryDate = new DateTime(2024, 3, 2, 9, 30, 0), Value = "4", EmployeeName = "Huber" });
            var instance = new Instance { InstanceName = "Mandant 4711 / 2024" };
            instance.ActivitiesBase.Add(header);
            instance.ActivitiesBase.Add(point);

            // With an Instance set, the points come from the instance's activities, and its
            // InstanceName becomes the Ordnungsbegriff.
            var checkliste = new Checkliste { Process = new Process { ProcessName = "Jahresabschluss" }, Instance = instance };
            var punkte = checkliste.ToList();

            Assert.True(checkliste.IsInstanz);
            Assert.Equal("Mandant 4711 / 2024", checkliste.Ordnungsbegriff);
            // Two activities yield three points: the header, then an extra
            // CheckpunktMandantenbesonderheit inserted because the header carries
            // ActivityMandantBesonderheit, then the numbered point.
            Assert.Equal(3, punkte.Count);
            Assert.True(punkte[0].IsKopfpunkt && punkte[0].IsChecklisteInstanz);
            var remark = Assert.IsType<CheckpunktMandantenbesonderheit>(punkte[1]);
            Assert.True(remark.IsKopfpunkt);
            Assert.Equal("Nur Quartalsabschluss", remark.Mandantenbesonderheit);

            Checkpunkt p = punkte[2];
            Assert.False(p.IsKopfpunkt);
            Assert.True(p.IsCheckable);
            Assert.Equal(4, p.Status);
            Assert.Equal("erledigt", p.Anmerkungen);
            // HistorieLast is the last history entry (here also the newest), formatted as
            // day.month.year hours:minutes followed by the employee. The older entry with value
            // "3" stays in HistorieWithoutLast, with that value as its status.
            Assert.Equal("02.03.2024 09:30 Huber", p.HistorieLast.Eintrag);
            Assert.Equal((short)3, p.HistorieWithoutLast.Single().Status);
            // Status 4 maps to the resource name StatusErledigtJa, and its text comes from the
            // settings' StatusJaText rather than from a fixed resource.
            Assert.Equal("StatusErledigtJa", Resources.GetStatusResourceName(p.Status));
            Assert.Equal(Einstellungen.GetSingleton().Checkliste.StatusJaText, Resources.GetStatusName(p.Status, Einstellungen.GetSingleton()));
        }

        [Fact]
        public void TemplateChecklistHasNoInstanceStatusAndNoRemarkPoint()
        {
            var process = new Process { ProcessName = "Jahresabschluss" };
            process.ActivitiesBase.Add(new ActivityBase { ActivityType = 0, ActivityName = "Prozessinformationen" });
            process.ActivitiesBase.Add(new ActivityBase { ActivityType = 1, ActivityNr = "1", ActivityName = "Belege", ActivityCheckKZ = 1 });

            // Without an Instance the checklist is a template. There is no instance status, so
            // every point reports 0 and has no history, and the two activities give exactly two
            // points.
            var checkliste = new Checkliste { Process = process };

            Assert.False(checkliste.IsInstanz);
            Assert.Equal("Jahresabschluss", checkliste.Name);
            Assert.Equal(2, checkliste.Count());
            Assert.All(checkliste, p => Assert.Equal(0, p.Status));
            Assert.Null(checkliste.Last().HistorieLast);
            Assert.Empty(checkliste.Last().HistorieWithoutLast);
        }

        [Fact]
        public void StatusTextsFollowTheStatusCodes()
        {
            Assert.Equal("StatusOffen", Resources.GetStatusResourceName(7));
            // Code 7 has a fixed text, so it resolves even with null settings.
            Assert.Equal("Offen auch zukünftig", Resources.GetStatusName(7, null));
            Assert.Equal("StatusEntfaelltFolge", Resources.GetStatusResourceName(6));
            // Codes whose text comes from the settings give null without settings.
            Assert.Null(Resources.GetStatusName(8, null));
        }

        [Fact]
        public void PrintCoverageKeepsAllUntilRestricted()
        {
            // A new coverage has no restriction, so every qualification, null included, and every
            // status count as contained.
            var coverage = new PrintingCoverage();
            Assert.True(coverage.ContainsQualification(null));
            Assert.True(coverage.ContainsActivityState(5));

            // Adding a value turns the filter into a list of allowed values: only BH and status 1
            // pass, and null no longer matches.
            coverage.AddQualification("BH");
            coverage.AddActivityState(1);
            Assert.True(coverage.ContainsQualification("BH"));
            Assert.False(coverage.ContainsQualification("LO"));
            Assert.False(coverage.ContainsQualification(null));
            Assert.True(coverage.ContainsActivityState(1));
            Assert.False(coverage.ContainsActivityState(5));
        }
    }
}
