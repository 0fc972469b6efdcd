/*
 * Runs the question catalogue work item against a catalogue XML written into the program folder of
 * component W0000210. The static constructor first points the configuration database at a settings
 * file of its own through an environment variable, and Install then registers the component afresh
 * and returns its program folder. Each test adds an IConfigDBManager to the shell's services and
 * removes it in finally, so later tests in the collection do not find it. Answers and files are
 * entered through the tree view and its dialogs, and are then checked in the .docx output and
 * through IWizardStarkSchwachService.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Torderel.ConfigDB;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>Rating: the question catalogue of component W0000210, answered and put into Word, run by its id.</summary>
    [Collection("Shell")]
    public class FragenkatalogTests
    {
        /// <summary>
        /// Company of the first test; the second test uses its own company 2059.
        /// </summary>
        private const int Zmsd = 2058;
        /// <summary>
        /// Must match the Knoten attribute of the written catalogue's root, and is passed to the
        /// work item as its start node.
        /// </summary>
        private const int RootNode = 5800;
        private readonly ShellFixture shell;

        /// <summary>
        /// A static constructor runs before the class is first used, so the variable is set before
        /// Install creates any configuration database instance here.
        /// </summary>
        static FragenkatalogTests()
        {
            // the configuration database's settings for this process: a registry node of its own
            string folder = Path.Combine(Path.GetTempPath(), "anse-test-configdb");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "Torderel.ConfigDB.settings");
            // The only setting written: the registry node name the configuration database is to
            // use.
            File.WriteAllLines(file, new[] { "InternalTestConfigDbRegistryTargetNodeName=Torderel_AnseTest" });
            Environment.SetEnvironmentVariable("TORDEREL_CONFIGDB_SETTINGS", file);
        }

        public FragenkatalogTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void QuestionCatalogueSavesTheAnswerAndPutsTheCatalogueIntoWord()
        {
            // Install runs first, because it creates the folder the catalogue file is written
            // into.
            string prog = Install("W0000210");
            // One group 5810 ("1") holding question 5811 ("1.1") with grades 1 to 3; the
            // question's Hypothese and the grade texts are what the .docx must show.
            File.WriteAllText(Path.Combine(prog, "Fragenkatalog.xml"),
                "<Fragenkatalog Knoten=\"" + RootNode + "\" Text=\"Fragenkatalog\">" +
                "<Frage Knoten=\"5810\" Id=\"1\" Text=\"Unternehmensführung\">" +
                "<Frage Knoten=\"5811\" Id=\"1.1\" Text=\"Gibt es eine schriftliche Strategie?\" Dimension=\"Management\" Bereich=\"Strategie\" Risiko=\"Managementrisiko\" Indikator=\"Planung\" Hypothese=\"Eine festgelegte Strategie senkt das Risiko.\" Bezug=\"Unternehmen\">" +
                "<Note Wert=\"1\" Kurz=\"sehr gut\" Lang=\"Strategie schriftlich und jährlich geprüft\"/>" +
                "<Note Wert=\"2\" Kurz=\"gut\" Lang=\"Strategie schriftlich festgelegt\"/>" +
                "<Note Wert=\"3\" Kurz=\"mangelhaft\" Lang=\"Keine Strategie\"/>" +
                "</Frage></Frage></Fragenkatalog>");
            // The manager is added for this test only and removed again in finally.
            var configDb = new ConfigDBManager();
            shell.OnUi(() => shell.Root.Services.Add<IConfigDBManager>(configDb));
            try
            {
                var item = shell.GetWorkItem<FragenkatalogWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FragenkatalogWorkItem");
                shell.OnUi(() =>
                {
                    // List order is the root node first, then the company.
                    item.State["Torderel.Raltevan.ApplicationComponents.Anse.FagenkatalogStateParam"] = new List<int> { RootNode, Zmsd };
                    item.Run();
                });
                // Looks for the tree in every open form; Single fails unless exactly one exists.
                TreeView tree = shell.OnUi(() => Application.OpenForms.Cast<Form>().SelectMany(form => form.Controls.Find("treeFragen", true)).OfType<TreeView>().Single());
                // The other controls of the view are found under the tree's parent.
                Control view = shell.OnUi(() => tree.Parent);

                // answer question 1.1 with grade 2 and an explanation
                shell.OnUi(() =>
                {
                    // Nodes[0] is the catalogue, the next [0] is group 1, and the last [0] is
                    // question 1.1.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                    // The assertions below expect index 2 to store grade 2 with the text
                    // "Strategie schriftlich festgelegt".
                    ShellFixture.Find<ComboBox>(view, "cmbNote").SelectedIndex = 2;
                    ShellFixture.Find<TextBox>(view, "txtErlaeuterung").Text = "Strategiepapier 2058 liegt vor";
                    ShellFixture.Find<Button>(view, "btnSpeichern").PerformClick();
                    // The selection moves from the answered question to the catalogue's root
                    // before the document is produced.
                    tree.SelectedNode = tree.Nodes[0];
                });

                // Word: written into the output folder, then opened by the system's program for it (a message where there is none)
                string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "StarkSchwachBewertung_" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + ".docx");
                if (File.Exists(docx)) File.Delete(docx);
                // The click is started in the background because a message may block it;
                // CloseMessagesUntilDone closes such messages until the click returns.
                IAsyncResult word = shell.Start(() => ShellFixture.Find<Button>(view, "btnWord").PerformClick());
                CloseMessagesUntilDone(word);
                Assert.True(File.Exists(docx), docx);
                // Opened read-only; InnerText joins all text of the body, so each assertion only
                // needs the text to occur somewhere.
                using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
                {
                    string text = document.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("Gibt es eine schriftliche Strategie?", text);
                    Assert.Contains("Strategie schriftlich festgelegt", text);
                    Assert.Contains("Strategiepapier 2058 liegt vor", text);
                    Assert.Contains("Eine festgelegte Strategie senkt das Risiko.", text);
                }
                // The work item is terminated before the stored data is read back.
                shell.OnUi(() => item.Terminate());

                // the answer is kept for the company in the advisor's view (the start view)
                var service = shell.OnUi(() => shell.Root.Services.Get<IWizardStarkSchwachService>());
                // GetDatas reads the company's data for the catalogue root from the program
                // folder.
                IDrsLightAllData again = service.GetDatas(Zmsd, RootNode, prog);
                // The grade is stored only in the advisor's view; the own view of the same
                // question stays null.
                Assert.Equal(2m, again.DictCalcRootItem[(short)Sichtweisen.Berater].FindItemByFragenid("1.1").Note);
                Assert.Null(again.DictCalcRootItem[(short)Sichtweisen.Eigen].FindItemByFragenid("1.1").Note);
            }
            finally
            {
                shell.OnUi(() => shell.Root.Services.Remove<IConfigDBManager>());
            }
        }

        [Fact]
        public void FilesAddedToAQuestionAreListedForItAndKeptWithTheCompanyWhenTheCatalogueCloses()
        {
            // Its own company keeps the stored files apart from the first test's.
            const int zmsd = 2059;
            string prog = Install("W0000210");
            // One question 5911 ("1.1") with a single grade.
            File.WriteAllText(Path.Combine(prog, "Fragenkatalog.xml"),
                "<Fragenkatalog Knoten=\"" + RootNode + "\" Text=\"Fragenkatalog\"><Frage Knoten=\"5910\" Id=\"1\" Text=\"Markt\">" +
                "<Frage Knoten=\"5911\" Id=\"1.1\" Text=\"Wie entwickelt sich der Markt?\"><Note Wert=\"1\" Kurz=\"wachsend\" Lang=\"wachsend\"/></Frage></Frage></Fragenkatalog>");
            // The file to attach is created in the temporary folder under a name the assertions
            // look for.
            string document = Path.Combine(Path.GetTempPath(), "Marktstudie_2059.txt");
            File.WriteAllText(document, "Marktstudie 2059");
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardStarkSchwachService>());
            shell.OnUi(() => shell.Root.Services.Add<IConfigDBManager>(new ConfigDBManager()));
            try
            {
                var item = shell.GetWorkItem<FragenkatalogWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FragenkatalogWorkItem");
                shell.OnUi(() =>
                {
                    item.State["Torderel.Raltevan.ApplicationComponents.Anse.FagenkatalogStateParam"] = new List<int> { RootNode, zmsd };
                    item.Run();
                });
                Control view = shell.OnUi(() => Application.OpenForms.Cast<Form>().SelectMany(form => form.Controls.Find("treeFragen", true)).Single().Parent);

                // the question's file dialog (modal): add the document, hand the list over
                IAsyncResult dialog = shell.Start(() =>
                {
                    TreeView tree = ShellFixture.Find<TreeView>(view, "treeFragen");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                    ShellFixture.Find<Button>(view, "btnDateien").PerformClick();
                });
                Form files = shell.WaitForFormWith("lstDateien", dialog);
                shell.OnUi(() =>
                {
                    // The path is typed in and added, and OK hands the list over and closes the
                    // dialog, which lets the started click return.
                    ShellFixture.Find<TextBox>(files, "txtDatei").Text = document;
                    ShellFixture.Find<Button>(files, "btnHinzufuegen").PerformClick();
                    ShellFixture.Find<Button>(files, "btnOk").PerformClick();
                });
                shell.Finish(dialog);
                // The question's files are listed under its node 5911, with each name prefixed by
                // "0|".
                Assert.Equal(new[] { "0|Marktstudie_2059.txt" }, service.GetFileDataFromDb(5911));

                // GetDatas copies the question files into RaltevanTempAusgabePath210, where the
                // attached document is expected.
                IDrsLightAllData opened = service.GetDatas(zmsd, RootNode, prog);
                Assert.True(File.Exists(Path.Combine(opened.RaltevanTempAusgabePath210, "Marktstudie_2059.txt")));

                // closing the catalogue's view ends it and keeps the question files of the company (one zip in the store)
                shell.OnUi(() => item.Workspaces.Get(item.DefaultWorkspaceKey).Close(view));
                Assert.Equal(Torderel.Framework.WorkItemModel.WorkItemStatus.Terminated, item.Status);
                string restored = Path.Combine(Path.GetTempPath(), "anse-test-drs-" + Guid.NewGuid().ToString("N"));
                // Reads the stored files back with the case number that GetDatas reported, in the
                // middle view, into a fresh folder.
                Assert.True(service.ReadAllFilesFromDbToDisc(opened.Fallnummer, zmsd, Sichtweisen.Mittel, restored));
                using (var zip = System.IO.Compression.ZipFile.OpenRead(Path.Combine(restored, "drs.zip")))
                {
                    Assert.Contains(zip.Entries, entry => entry.Name == "Marktstudie_2059.txt");
                }
                Directory.Delete(restored, true);
            }
            finally
            {
                shell.OnUi(() => shell.Root.Services.Remove<IConfigDBManager>());
            }
        }

        /// <summary>The program folder of the component (e.g. the question catalogue's W0000210), registered as installed where needed.</summary>
        internal static string Install(string componentId)
        {
            // An existing registration is removed, so each call starts from a new one with the
            // settings below.
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            if (db.GetComponents().Any(c => c.ComponentId == componentId))
            {
                db.RemoveComponent(componentId);
            }
            IConfigComponent component = db.AddComponent(componentId, "1.0");
            component.SetInstallType(ConfigInstallType.Standalone, string.Empty);
            // The fixed folder lies under the test's base directory with the id in lower case, for
            // example "anse-test-w0000210".
            component.FixedProgDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-" + componentId.ToLowerInvariant());
            component.ProgDir = "Programm";
            // First letter plus everything from index 5: "W0000210" gives "W" + "210" = "W210".
            component.ProgDirExtension = componentId.Substring(0, 1) + componentId.Substring(5);
            // The registration just written is read back through a new instance.
            db = ConfigDBFactory.CreateConfigDBInstance();
            // InstallCanceled is set to 0 as an unsigned value in the version key's InstallInfos.
            db.GetComponent(componentId).GetComponentOrPackageVersionBaseKey(true, true, false).GetKey("InstallInfos").GetEntry("InstallCanceled").Value = 0u;
            // ProgPath follows from the settings above; the folder is created because the
            // configuration database only names it.
            string folder = db.GetComponent(componentId).ProgPath;
            Directory.CreateDirectory(folder);
            return folder;
        }

        private void CloseMessagesUntilDone(IAsyncResult running)
        {
            // Polls for at most 30 seconds, then waits with Finish regardless.
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!running.IsCompleted && DateTime.UtcNow < end)
            {
                shell.OnUi(() =>
                {
                    // The forms are copied with ToList before closing, since closing a form
                    // changes Application.OpenForms while it is being enumerated.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        form.Close();
                    }
                });
                // Polls every 200 ms.
                Thread.Sleep(200);
            }

            shell.Finish(running);
        }
    }
}
