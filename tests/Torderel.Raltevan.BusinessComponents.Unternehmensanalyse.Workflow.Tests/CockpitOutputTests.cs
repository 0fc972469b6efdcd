/*
 * Drives the KPI cockpit's outputs inside the shell that ShellFixture provides, one fixture shared
 * by every test in the Shell collection. Each test instance first runs Prepare, which writes the
 * accounting data once per test run, registers the actual periods of 2040, 2041 and 2043, and
 * makes sure a PDF profile file exists. Dispose deletes those periods again and closes any open
 * cockpit views. Tests run the cockpit by its id, start output actions asynchronously through the
 * fixture, and close every modal message until the action ends. They then check the grid, the
 * filed PDF, the comparison page, the printed document or the actions' status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Torderel.ConfigDB;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>
    /// The KPI cockpit's outputs (run by its id in the shell configured like the launcher, with the user
    /// administration and the document management of stubs/): comparing its values, printing, handing it to the
    /// document management, and the user's output right that enables them. Periods of 2040, 2041 and 2043.
    /// </summary>
    [Collection("Shell")]
    public class CockpitOutputTests : IDisposable
    {
        private const string CockpitId = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseCockPitWorkItem";
        private static readonly string IrwFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
        /// <summary>
        /// Static, so only the first test of a run deletes the folder an earlier run left; later
        /// tests reuse what that test wrote.
        /// </summary>
        private static bool irwRenewed;
        private readonly ShellFixture shell;

        public CockpitOutputTests(ShellFixture shell)
        {
            this.shell = shell;
            this.Prepare();
        }

        /// <summary>Closes the cockpits opened (as the user closes their views) and takes this test's periods out of the case store again.</summary>
        public void Dispose()
        {
            Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.AnseCaseStore.Change(store =>
            {
                // Start dates from 20400101 to 20441231 cover 2040 through 2044. ToList takes a
                // snapshot of the rows, because deleting rows while walking the collection can
                // change it.
                foreach (System.Data.DataRow period in store.Tables["Zeitraeume"].Rows.Cast<System.Data.DataRow>().Where(row => (int)row["DateFrom"] >= 20400101 && (int)row["DateFrom"] <= 20441231).ToList())
                {
                    period.Delete();
                }

                return 0;
            });
            this.CloseCockpits();
        }

        private void CloseCockpits()
        {
            this.shell.OnUi(() =>
            {
                IWorkspace workspace = this.shell.Root.Workspaces.Get(Torderel.Framework.PresentationModel.PresentationModelConstants.ShellWorkspace);
                // ToList copies the smart parts, since closing one changes the workspace's
                // collection.
                foreach (object part in workspace.SmartParts.ToList())
                {
                    // A smart part may be a window wrapper whose PlatformObject is the control, or
                    // the control itself; in either case its name picks out the cockpit views.
                    Control view = ((part as Torderel.Framework.PresentationModel.IWindow)?.PlatformObject ?? part) as Control;
                    if (view?.Name == "AnseCockPitSmartPart")
                    {
                        workspace.Close(part);
                    }
                }
            });
        }

        /// <summary>
        /// Ticked in the cockpit: the industry values of the client's industry (the industry report component R0000397's
        /// plug-ins, installed in its program folder) and the debtors' open items of the accounting.
        /// </summary>
        [Fact]
        public void TickingIndustryValuesAndDebtorsShowsThemBesideTheKpis()
        {
            // Writes into the same folder that Prepare filled, so these entries join that data for
            // the rest of the run.
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(IrwFolder);
            accounting.Ebilanz("47.11");
            accounting.Branchenwert("47.11", "Einzelhandel", 2041, "Rohertragsquote %", 35.5m);
            accounting.Konto("2043", "10001", "Müller GmbH");
            // a sale to the debtor (booked on his account) and his part payment to the bank
            accounting.Buchung("2043", "10001", new DateTime(2043, 3, 31), "5", "EUR", "8400", 100000m, "S", "DE");
            // The debtor is debited 100,000 and credited 60,000 by this payment, which leaves an
            // open item of 40,000 that the debtors grid must show as 40.000,00.
            accounting.Buchung("2043", "1200", new DateTime(2043, 4, 30), "6", "EUR", "10001", 60000m, "S", "DE");
            string prog = FragenkatalogTests.Install("R0000397");
            foreach (string plugIn in new[] { "Interface", "Data" })
            {
                string file = "Torderel.Irw.BusinessComponents.Branchenberichte.Shared." + plugIn + ".dll";
                // Both shared plug-in assemblies are copied from this test's folder into the
                // component's program folder, overwriting copies from earlier runs.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(prog, file), true);
            }

            // Open cockpits are closed first, so the single CockpitView found below belongs to
            // this run.
            this.CloseCockpits();
            // This service exists only for this test. It is removed in finally together with
            // component R0000397, so later tests run without either.
            this.shell.OnUi(() => this.shell.Root.Services.Add<IConfigDBManager>(new ConfigDBManager()));
            try
            {
                // started from the toolbar with the debtors' drill-down ("plan;prognosis|view|drill-down")
                this.RunCockpit("0;0|51|1");
                Control view = this.shell.OnUi(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().SelectMany(form => form.Controls.Find("CockpitView", true)).Single());
                // The box is ticked through Start, so any messages shown by the work it triggers
                // are closed and collected, and none may appear.
                Assert.Empty(this.CloseMessagesUntilDone(this.shell.Start(() => ShellFixture.Find<CheckBox>(view, "chkBranchenwerte").Checked = true)));
                DataGridView grid = this.shell.OnUi(() => ShellFixture.Find<DataGridView>(view, "gridKennzahlen"));
                // The 2041 industry value of 35.5 must appear in column BR20410101 of the row with
                // that value's name, formatted as 35,50.
                Assert.Equal("35,50", this.shell.OnUi(() => grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == "Rohertragsquote %").Cells["BR20410101"].Value));
                Assert.Equal("Branche: Einzelhandel", this.shell.OnUi(() => ShellFixture.Find<Label>(view, "lblBranche").Text));

                Assert.Empty(this.CloseMessagesUntilDone(this.shell.Start(() => ShellFixture.Find<CheckBox>(view, "chkDebitoren").Checked = true)));
                DataGridView debtors = this.shell.OnUi(() => ShellFixture.Find<DataGridView>(view, "gridDebitoren"));
                Assert.Equal(new[] { "10001 Müller GmbH: 40.000,00" }, this.shell.OnUi(() => debtors.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value + ": " + row.Cells[1].Value).ToArray()));
            }
            finally
            {
                this.shell.OnUi(() => this.shell.Root.Services.Remove<IConfigDBManager>());
                ConfigDBFactory.CreateConfigDBInstance().RemoveComponent("R0000397");
            }
        }

        [Fact]
        public void CockpitIsFiledInTheDocumentManagementUnlessCancelled()
        {
            string archive = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-dms");
            // Deleted first, so after the cancellation any file in the archive could only have
            // come from this test.
            if (Directory.Exists(archive)) Directory.Delete(archive, true);
            AnseCockPitWorkItem item = this.RunCockpit();

            // cancelled in the document management's dialog: nothing filed, the cockpit tells of it
            IAsyncResult running = this.shell.Start(() => item.CockpitToDokOrgPdf());
            Form dialog = this.shell.WaitForFormWith("txtBezeichnung", running);
            this.shell.OnUi(() => ShellFixture.Find<Button>(dialog, "btnAbbrechen").PerformClick());
            // Cancelling must produce exactly one message.
            Assert.Single(this.CloseMessagesUntilDone(running));
            // Passes only when the archive folder is absent or holds no files.
            Assert.False(Directory.Exists(archive) && Directory.GetFiles(archive).Length > 0);

            // filed under the name given there: the cockpit's PDF
            running = this.shell.Start(() => item.CockpitToDokOrgPdf());
            dialog = this.shell.WaitForFormWith("txtBezeichnung", running);
            this.shell.OnUi(() =>
            {
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = "Analysecockpit 2041";
                ShellFixture.Find<Button>(dialog, "btnAblegen").PerformClick();
            });
            Assert.Empty(this.CloseMessagesUntilDone(running));
            // 75.000,00 is 2041's turnover of 250,000 less 100,000 material, 60,000 personnel and
            // 15,000 rent.
            AssertFiledPdf("Analysecockpit 2041", "75.000,00");
        }

        /// <summary>The document management's archive holds the PDF of the name, with the operating result and the value.</summary>
        internal static void AssertFiledPdf(string name, string value)
        {
            // Reads the PDF stored under the given name in anse-test-dms, turning each byte into
            // one code page 1252 character so its literal text can be searched.
            string filed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-dms", name + ".pdf");
            Assert.True(File.Exists(filed), filed);
            string pdf = System.Text.Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(filed));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(Betriebsergebnis", pdf);
            Assert.Contains(value, pdf);
        }

        [Fact]
        public void AViewWithoutPdfProfileStopsThePdfBeforeTheDocumentManagementWithAMessage()
        {
            string archive = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-dms");
            // Cleared first, so the final check shows that the stopped output filed nothing.
            if (Directory.Exists(archive)) Directory.Delete(archive, true);
            // the toolbar's view 77 ("plan;prognosis;end of actuals;...|view|drilldown"): the PDF server has no profile 77
            AnseCockPitWorkItem item = this.RunCockpit("0;0;0;0|77|-1");

            IAsyncResult running = this.shell.Start(() => item.CockpitToDokOrgPdf());
            string message = Assert.Single(this.CloseMessagesUntilDone(running));
            // The one modal form closed must not be the one titled Dokument ablegen, which shows
            // the output stopped before that dialog opened.
            Assert.NotEqual("Dokument ablegen", message);
            Assert.False(Directory.Exists(archive) && Directory.GetFiles(archive).Length > 0);
        }

        [Fact]
        public void CompareValuesRecalculatesTheKpisAndMarksThoseThatChangedSinceTheCockpitOpened()
        {
            AnseCockPitWorkItem item = this.RunCockpit();
            // a posting of 2043 booked after the cockpit was opened
            new Torderel.Stubs.IRW.IrwDatenbestand(IrwFolder).Buchung("2043", "8400", new DateTime(2043, 9, 30), "9", "EUR", "1200", 20000m, "H", "DE");

            // the comparison page is opened by the system's program for it; without a desktop there is none
            Exception opening = Record.Exception(() => this.shell.OnUi(() => item.OnCockpitValueVergleich()));
            // Opening the page may fail with a Win32Exception where no program for it exists. Any
            // other exception fails the test and is shown in the assertion message.
            Assert.True(opening == null || opening is System.ComponentModel.Win32Exception, opening?.ToString());

            // The page is read from the Raltevan folder under the temporary path, where it has
            // been written whether or not opening it succeeded.
            string page = File.ReadAllText(Path.Combine(Path.GetTempPath(), "Raltevan", "Kennzahlencockpit_Test.htm"));
            // For 2043 the operating result was 100,000 less 30,000, i.e. 70.000,00, when the
            // cockpit opened. The later 20,000 credit raises it to 90.000,00, so that row is
            // marked ABWEICHUNG, while 2041 shows 75.000,00 on both sides and is marked OK.
            Assert.Contains("<tr><td>20430101 - 20431231</td><td>Betriebsergebnis</td><td>70.000,00</td><td>90.000,00</td><td>ABWEICHUNG</td></tr>", page);
            Assert.Contains("<tr><td>20410101 - 20411231</td><td>Betriebsergebnis</td><td>75.000,00</td><td>75.000,00</td><td>OK</td></tr>", page);
        }

        [Fact]
        public void PrintHandsAWordDocumentOfTheCockpitToThePrinter()
        {
            string temp = Path.Combine(Path.GetTempPath(), "Raltevan");
            Directory.CreateDirectory(temp);
            // The existing files are remembered, so only documents written by this print are
            // examined.
            string[] before = Directory.GetFiles(temp, "*.docx");
            AnseCockPitWorkItem item = this.RunCockpit();

            // the document is printed by the system's program for it (a message tells where there is none)
            IAsyncResult running = this.shell.Start(() => item.PrintTheCockpit());
            this.CloseMessagesUntilDone(running);

            // Among the new documents exactly one must contain the 2041 period's name and its
            // operating result; that file is deleted afterwards.
            List<string> printed = Directory.GetFiles(temp, "*.docx").Except(before).Where(file =>
            {
                // Each document is opened read-only and disposed before the next file is checked.
                using (WordprocessingDocument document = WordprocessingDocument.Open(file, false))
                {
                    string text = document.MainDocumentPart.Document.Body.InnerText;
                    return text.Contains("Ist 2041") && text.Contains("75.000,00");
                }
            }).ToList();
            Assert.Single(printed);
            File.Delete(printed[0]);
        }

        [Fact]
        public void OutputsAreOnlyEnabledForAUserWithTheAnalysisOutputRight()
        {
            string[] outputs = { "Torderel.Raltevan.Common.Drucken", "Torderel.Raltevan.Common.Weitergeben", "Torderel.Raltevan.Common.Exportieren", "Torderel.Raltevan.Common.Dokumentenverwaltung" };
            string users = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-users.xml");
            string configured = File.ReadAllText(users);
            try
            {
                // the user administration gives the user no right of the analysis' outputs (W0000002#0201)
                File.WriteAllText(users, "<Users><User Id=\"anse-test\" Roles=\"W0000002#0100\" /></Users>");
                this.RunCockpit();
                // Each of the four output actions is asked for its status, and all four must be
                // disabled.
                Assert.All(outputs, output => Assert.False(this.Executable(output), output));
            }
            finally
            {
                // The configured file is restored in finally, so the second run below and later
                // tests get the output right back.
                File.WriteAllText(users, configured);
            }

            // with the output right (W0000002#0201, this configuration's)
            this.RunCockpit();
            Assert.All(outputs, output => Assert.True(this.Executable(output), output));
        }

        private AnseCockPitWorkItem RunCockpit(string toolbarInfo = null)
        {
            var item = this.shell.GetWorkItem<AnseCockPitWorkItem>(CockpitId);
            this.shell.OnUi(() =>
            {
                // The toolbar info is stored even when it is null, so no value from an earlier
                // call remains under this key.
                item.State["Torderel.Raltevan.ApplicationComponents.Anse.CockPitToolPlanBarInfo"] = toolbarInfo;
                item.Run();
            });
            return item;
        }

        private bool Executable(string actionKey)
        {
            return this.shell.OnUi(() =>
            {
                IAction action = this.shell.Root.Services.Get<IActionManager>().GetAction(actionKey);
                // QueryStatus is called before Status is read, so the status is queried afresh for
                // this run instead of left as last set.
                action.QueryStatus();
                return action.Status.Executable;
            });
        }

        /// <summary>
        /// The client's accounting (IRW, written anew once a run) and the case store's actual periods (for the test): 2040 turnover
        /// 200,000, material 80,000, personnel 50,000; 2041 turnover 250,000, material 100,000, personnel 60,000,
        /// rent 15,000; 2043 turnover 100,000, material 30,000.
        /// </summary>
        private void Prepare()
        {
            if (!irwRenewed && Directory.Exists(IrwFolder))
            {
                Directory.Delete(IrwFolder, true);
            }

            irwRenewed = true;
            if (!Directory.Exists(Path.Combine(IrwFolder, "2040")))
            {
                var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(IrwFolder);
                foreach (int year in new[] { 2040, 2041, 2043 })
                {
                    accounting.Wirtschaftsjahr(year.ToString(), new DateTime(year, 1, 1), new DateTime(year, 12, 31), 4);
                }

                // 2040 gives 200,000 less 80,000 and 50,000, an operating result of 70,000; by the
                // same arithmetic 2041 gives 75,000 and 2043 gives 70,000.
                accounting.Buchung("2040", "8400", new DateTime(2040, 3, 31), "1", "EUR", "1200", 200000m, "H", "DE");
                accounting.Buchung("2040", "3400", new DateTime(2040, 4, 30), "2", "EUR", "1200", 80000m, "S", "DE");
                accounting.Buchung("2040", "4120", new DateTime(2040, 5, 31), "3", "EUR", "1200", 50000m, "S", "DE");
                accounting.Buchung("2041", "8400", new DateTime(2041, 3, 31), "1", "EUR", "1200", 250000m, "H", "DE");
                accounting.Buchung("2041", "3400", new DateTime(2041, 4, 30), "2", "EUR", "1200", 100000m, "S", "DE");
                accounting.Buchung("2041", "4120", new DateTime(2041, 5, 31), "3", "EUR", "1200", 60000m, "S", "DE");
                accounting.Buchung("2041", "4210", new DateTime(2041, 6, 30), "4", "EUR", "1200", 15000m, "S", "DE");
                accounting.Buchung("2043", "8400", new DateTime(2043, 3, 31), "1", "EUR", "1200", 100000m, "H", "DE");
                accounting.Buchung("2043", "3400", new DateTime(2043, 4, 30), "2", "EUR", "1200", 30000m, "S", "DE");
            }

            var periods = this.shell.OnUi(() => this.shell.Root.Services.Get<IAllPeriodReadService>());
            // These periods are registered for every test instance, and Dispose removes them again
            // by their start dates so they do not pile up.
            periods.CreatePeriodInWinPart(20400101, 20401231, 101, 0, "Ist 2040", 1);
            periods.CreatePeriodInWinPart(20410101, 20411231, 101, 0, "Ist 2041", 1);
            periods.CreatePeriodInWinPart(20430101, 20431231, 101, 0, "Ist 2043", 1);

            // the PDF server's profiles (appSettings TORDEREL.PDFIntegration.ProfilesFile): the cockpit's view 51
            string profiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-pdfprofiles.xml");
            // Only profile 51 is written, so view 51 can produce a PDF while view 77 has no
            // profile. An existing file is kept as it is.
            if (!File.Exists(profiles))
            {
                File.WriteAllText(profiles, "<Profiles><Profile Id=\"51\" Name=\"Standard\" Tool=\"1\" /></Profiles>");
            }
        }

        /// <summary>Closes the modal forms (messages) shown until the call ends; their texts.</summary>
        private List<string> CloseMessagesUntilDone(IAsyncResult running)
        {
            var closed = new List<string>();
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            // Polls every 200 ms for up to 30 seconds, closing each visible modal form on the
            // shell thread and keeping its title.
            while (!running.IsCompleted && DateTime.UtcNow < end)
            {
                this.shell.OnUi(() =>
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        closed.Add(form.Text);
                        form.Close();
                    }
                });
                Thread.Sleep(200);
            }

            // The call is handed to Finish once the loop ends, whether it completed or the 30
            // seconds ran out.
            this.shell.Finish(running);
            return closed;
        }
    }
}
