using System;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>Job 5: documents, templates and exports, run in the shell by their work item ids (file names of 2065-2069).</summary>
    [Collection("Shell")]
    public class DocumentTests
    {
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        private const string Ablauf = "Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf";
        private readonly ShellFixture shell;

        public DocumentTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        private static string Ausgabe => Path.Combine(ShellFixture.DataFolder, "Ausgabe");

        private static DataTable StoredFiles()
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Dateien", "Dateien.xml");
            if (!File.Exists(file)) return null;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables["Dateien"];
        }

        /// <summary>One step of the document file management: the flow code in, its result code out.</summary>
        private string RunDocFileVerwalt(string ablauf)
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DocFileVerwaltWorkItem");
            return shell.OnUi(() =>
            {
                item.State[Ablauf] = ablauf;
                item.Run();
                string result = item.State[Ablauf] as string;
                item.Terminate();
                return result;
            });
        }

        /// <summary>
        /// DocFileVerwalt, PowerPoint (kind 07): step 3 zips the presentation with its value workbook and stores it, step 1
        /// lists the stored presentations for browsing, step 2 reads the chosen one back and unpacks it.
        /// </summary>
        [Fact]
        public void PresentationIsZippedStoredListedAndReadBack()
        {
            string folder = Path.Combine(Ausgabe, "Praesentationen");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Bank2065.pptx"), "slides 2065");
            File.WriteAllText(Path.Combine(folder, "Bank2065.xlsx"), "values 2065");

            Assert.Equal("0", RunDocFileVerwalt("073;1;-1;Bank2065.pptx"));

            // the loose files went into the store as one zip
            Assert.False(File.Exists(Path.Combine(folder, "Bank2065.pptx")));
            Assert.False(File.Exists(Path.Combine(folder, "Bank2065.zip")));
            DataRow stored = Assert.Single(StoredFiles().Rows.Cast<DataRow>(), r => (string)r["Dateiname"] == "Bank2065.zip");
            Assert.Equal(2, stored["Kennung"]);   // Praesentation
            Assert.True((int)stored["Referenzposition"] > 0);

            Assert.Equal("0", RunDocFileVerwalt("071"));
            string record = File.ReadAllText(Path.Combine(folder, "Dateiliste.txt")).Split('?').Single(r => r.EndsWith(";Bank2065.zip"));

            Assert.Equal("0", RunDocFileVerwalt("072;2;" + record));

            Assert.Equal("slides 2065", File.ReadAllText(Path.Combine(folder, "Bank2065.pptx")));
            Assert.Equal("values 2065", File.ReadAllText(Path.Combine(folder, "Bank2065.xlsx")));
            Assert.False(File.Exists(Path.Combine(folder, "Bank2065.zip")));
        }
    }
}
