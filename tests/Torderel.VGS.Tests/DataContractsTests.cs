/*
 * Exercises the data contracts without a database. Each test builds a process with
 * VgsProgram.SampleProcess, or writes XML or a tree list by hand, passes it through DataSerializer
 * or DataCompressor or the in-memory editing calls, and checks what comes back. The editing tests
 * call Insert or Remove and then RecalcActivities. They look up activities by unique IDs such as
 * p-x-1 and p-x-11. These IDs come from the sample process, so the assertions depend on that
 * sample's shape.
 */
using System.Linq;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>Torderel.VGS's XML serialisation, compression and activity-list recalculation.</summary>
    public class DataContractsTests
    {
        [Fact]
        public void ProcessSurvivesXmlRoundTripAsItsInterface()
        {
            // The sample process derives its activity unique IDs from the first argument, so
            // p-round-11 below is a point of this sample.
            var process = VgsProgram.SampleProcess("p-round", "Jahresabschluss");

            // Serialisation works on the list, so the single process is wrapped in a ProcessList
            // and read back as the list's first element.
            var xml = DataSerializer.Serialize(new ProcessList { process });
            var list = DataSerializer.Deserialize<ProcessList>(xml);
            Assert.Equal(1, list.Count);
            var read = list[0];

            Assert.Equal("Jahresabschluss", read.ProcessName);
            // Comparing the names in order checks that every activity survived and that the order
            // of the points is kept.
            Assert.Equal(process.ActivitiesBase.Select(a => a.ActivityName), read.ActivitiesBase.Select(a => a.ActivityName));
            var child = read.ActivitiesBase.Single(a => a.ActivityUniqueID == "p-round-11");
            Assert.Equal("BH", child.Qualification.QualificationShortName);
            // The link is read through the calling function's parameter lookup, so this also
            // proves that function parameters survive the XML.
            Assert.Equal("www.example.org/info", child.CallingFunctions.Single().GetFunctionParameterValue(Core.VGSParameterKeys.LINK));
        }

        [Fact]
        public void ProcessWithoutStepsIsReadAndTheNextProcessToo()
        {
            // .NET writes an empty step list as a self-closing element.
            var xml = "<prozesse><prozess><uniqueid>p-empty</uniqueid><name>Leer</name><prozesspunkte /></prozess>"
                + "<prozess><uniqueid>p-after</uniqueid><name>Danach</name></prozess></prozesse>";

            // Reading both names proves that the self-closing prozesspunkte element ended the
            // first process without consuming the second one.
            var list = DataSerializer.Deserialize<ProcessList>(xml);

            Assert.Equal(new[] { "Leer", "Danach" }, list.Select(p => p.ProcessName));
            // The self-closing element yields an empty activity list, not null; Assert.Empty would
            // throw on null.
            Assert.Empty(list[0].ActivitiesBase);
        }

        [Fact]
        public void TreeEntryListIsFoundForItsInterfaceAndKeepsTheTree()
        {
            // Only the child carries a parent, given both as unique ID and as numeric ID. The
            // folder has no parent and no process.
            var list = new TreeEntryList
            {
                new TreeEntry { TreeEntryID = 1, TreeEntryUniqueID = "f", TreeEntryName = "Ordner" },
                new TreeEntry { TreeEntryID = 2, TreeEntryUniqueID = "p", TreeEntryName = "Prozess", ProcessUniqueID = "pu", TreeEntryParentUniqueID = "f", TreeEntryParentID = 1 }
            };

            // Deserialising to the interface type checks that the serializer maps ITreeEntryList
            // to the concrete TreeEntryList.
            var read = DataSerializer.Deserialize<ITreeEntryList>(DataSerializer.Serialize(list));

            Assert.IsType<TreeEntryList>(read);
            Assert.Equal("Ordner", read.GetParent(read.GetTreeEntry("p")).TreeEntryName);
            // TreeEntryFolderKZ is never set on the input, so reading the list back must produce
            // the 1 for the folder entry.
            Assert.Equal(1, read.GetTreeEntry("f").TreeEntryFolderKZ);
            Assert.Equal(new[] { "p" }, read.GetChildren(read.GetTreeEntry("f")).Select(t => t.TreeEntryUniqueID));
        }

        [Fact]
        public void CompressedTextDecompressesToTheSame()
        {
            var xml = DataSerializer.Serialize(new ProcessList { VgsProgram.SampleProcess("p-zip", "Gepackt") });

            var compressed = DataCompressor.CompressString(xml);

            // This only shows that compression changed the text; the exact round trip on the next
            // line is the real check.
            Assert.NotEqual(xml, compressed);
            Assert.Equal(xml, DataCompressor.DecompressString(compressed));
        }

        [Fact]
        public void RecalculationNumbersAndLinksTheActivities()
        {
            var process = VgsProgram.SampleProcess("p-recalc", "Nummern");
            // The new point starts with a negative ID and the Insert action. ActivityType 1 is the
            // type whose numbers the assertion below lists.
            var inserted = new ActivityBase { ActivityID = -9, ActivityUniqueID = "new", ActivityType = 1, ActivityEbene = 1, ActivityModifyAction = "Insert" };

            // Insert places the new point after p-recalc-11, the first point's only child, so it
            // becomes that point's second child.
            process.Insert(process.ActivitiesBase.Single(a => a.ActivityUniqueID == "p-recalc-11"), inserted);
            // RecalcActivities must run after Insert. It fills in the numbers, the parent,
            // predecessor and successor IDs and the has-children flag that the assertions read.
            process.RecalcActivities();

            var first = process.ActivitiesBase.Single(a => a.ActivityUniqueID == "p-recalc-1");
            var child = process.ActivitiesBase.Single(a => a.ActivityUniqueID == "p-recalc-11");
            // Worked numbering: the first point gets 1, its children p-recalc-11 and the inserted
            // point get 1.1 and 1.2, and the next top-level point gets 2.
            Assert.Equal(new[] { "1", "1.1", "1.2", "2" }, process.ActivitiesBase.Where(a => a.ActivityType == 1).Select(a => a.ActivityNr));
            Assert.Equal(first.ActivityID, inserted.ActivityParentID);
            // The links are set on both sides: the inserted point refers back to the former child,
            // and the child refers forward to it.
            Assert.Equal(child.ActivityID, inserted.ActivityVorgaengerID);
            Assert.Equal(inserted.ActivityID, child.ActivityNachfolgerID);
            Assert.Equal(1, first.ActivityHasChildsKZ);
        }

        [Fact]
        public void RemovingAnActivityTakesItsChildrenAndKeepsThemForTheSave()
        {
            var process = VgsProgram.SampleProcess("p-remove", "Entfernen");

            // Remove returns the point together with its child, parent first.
            var removed = process.Remove(process.ActivitiesBase.Single(a => a.ActivityUniqueID == "p-remove-1"));

            Assert.Equal(new[] { "p-remove-1", "p-remove-11" }, removed.Select(a => a.ActivityUniqueID));
            // Assert.Equal compares the two sequences element by element, so RemovedActivities
            // holds the same points in the same order.
            Assert.Equal(removed, process.RemovedActivities);
            Assert.DoesNotContain(process.ActivitiesBase, a => a.ActivityUniqueID == "p-remove-11");
        }
    }
}
