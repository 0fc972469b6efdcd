/*
 * Drives the DRS light start dialog and wizard through the shared shell fixture. Each test puts a
 * list of zmsd id and case number into the work item's state under StartKey. It then starts Run in
 * the background, waits for the form, clicks its controls on the UI thread and waits for Run to
 * end. The same list object is the result: after a finish it holds only 1. Stored views are read
 * back through IWizardStarkSchwachService per case and company, and OldAnalysis seeds a case with
 * an archive in the file store beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>DRS light (strengths/weaknesses analysis): its start dialog and its wizard, run by their ids. Companies (zmsd ids) 2060-2064.</summary>
    [Collection("Shell")]
    public class DrsLightTests
    {
        /// <summary>
        /// Joined with a work item's short name, this gives the id that GetWorkItem resolves.
        /// </summary>
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        /// <summary>
        /// State key under which the work items read their start list; the tests keep a reference
        /// to that list to inspect what the work item wrote back into it.
        /// </summary>
        private const string StartKey = "Torderel.Raltevan.ApplicationComponents.Anse.StarkSchwachWizardReturnCode";
        /// <summary>
        /// Fixture shared by the "Shell" collection, so the tests of these classes use one shell in
        /// turn.
        /// </summary>
        private readonly ShellFixture shell;

        public DrsLightTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void StartDialogKeepsTheChosenViewOfANewAnalysis()
        {
            const int zmsdId = 2062, fall = 62;
            // Like every other call into the shell's services here, the service is fetched through
            // OnUi.
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardStarkSchwachService>());
            // -1 means no view is stored yet, so the test relies on case 62 of company 2062 being
            // untouched before it runs.
            Assert.Equal(-1, service.GetSichtweiseFromDb(fall, zmsdId));
            var start = new List<int> { zmsdId, fall };
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DrsLightCallWorkItem");
            // The start list must be in State before Run is called, since the work item takes it
            // from there.
            shell.OnUi(() => item.State[StartKey] = start);

            // Run is started without waiting, so the test can reach the dialog while Run has not
            // yet returned.
            IAsyncResult running = shell.Start(() => item.Run());
            // The start dialog is the form holding a control named DrsLightCallSmartPart.
            Form dialog = shell.WaitForFormWith("DrsLightCallSmartPart", running);
            shell.OnUi(() =>
            {
                // The check, the choice and the OK click happen in one UI call, so nothing runs
                // between them.
                Assert.True(ShellFixture.Find<RadioButton>(dialog, "rbMittel").Checked);   // a new analysis starts with the middle view
                ShellFixture.Find<RadioButton>(dialog, "rbErweitert").Checked = true;
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });
            // Waits until Run has returned before the results are checked.
            shell.Finish(running);

            // The start list was changed in place: case and company are replaced by the single
            // code 1.
            Assert.Equal(new[] { 1 }, start);
            // GetSichtweiseFromDb returns the view as a short, so the enum is cast to compare.
            Assert.Equal((short)Sichtweisen.Erweitert, service.GetSichtweiseFromDb(fall, zmsdId));
            // OK has hidden the dialog.
            Assert.False(shell.OnUi(() => dialog.Visible));
        }

        /// <summary>A case with an old (file based) analysis: its archive's view is taken over with its documents.</summary>
        [Fact]
        public void StartDialogTakesOverTheOldAnalysisOfTheCase()
        {
            const int zmsdId = 2064, fall = 64;
            // Seeds case 64 with an archive whose fall.ini names the compact view.
            OldAnalysis(fall, Sichtweisen.Kompakt);

            var start = new List<int> { zmsdId, fall };
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DrsLightCallWorkItem");
            shell.OnUi(() => item.State[StartKey] = start);
            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("DrsLightCallSmartPart", running);
            // A new analysis would preselect rbMittel (see the first test); here the view comes
            // from the old archive.
            Assert.True(shell.OnUi(() => ShellFixture.Find<RadioButton>(dialog, "rbKompakt").Checked));
            // OK opens a message that blocks the click, so the click is started in the background
            // as well.
            IAsyncResult ok = shell.Start(() => ShellFixture.Find<Button>(dialog, "btnOk").PerformClick());
            // WaitForNewForm is passed the dialog so that a form other than the dialog is
            // returned.
            Form message = shell.WaitForNewForm(ok, dialog);   // the old analysis was taken over (00506)
            shell.OnUi(() => message.Close());
            // The click returns once the message is closed, and only then can Run end, hence this
            // order.
            shell.Finish(ok);
            shell.Finish(running);

            Assert.Equal(new[] { 1 }, start);
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardStarkSchwachService>());
            Assert.Equal((short)Sichtweisen.Kompakt, service.GetSichtweiseFromDb(fall, zmsdId));
            // the old documents are now the company's attached files of that view
            string restored = Path.Combine(Path.GetTempPath(), "drs-neu-" + Guid.NewGuid().ToString("N"));
            // Writes the view's stored files into the new folder, where drs.zip is expected.
            Assert.True(service.ReadAllFilesFromDbToDisc(fall, zmsdId, Sichtweisen.Kompakt, restored));
            // Entry.Name drops the folder part, so "Dokumente/Notiz.txt" is matched as
            // "Notiz.txt".
            using (var zip = new ZipArchive(File.OpenRead(Path.Combine(restored, "drs.zip")), ZipArchiveMode.Read))
                Assert.Contains("Notiz.txt", zip.Entries.Select(entry => entry.Name));
            Directory.Delete(restored, true);
        }

        /// <summary>The old archive SSRating.zip of the case in the file store: Dokumente\fall.ini names the old view.</summary>
        private void OldAnalysis(int fall, Sichtweisen view)
        {
            // A fresh folder per call keeps repeated runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "drs-alt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The archive is written out only when the ZipArchive is disposed, so the using block
            // must end before the file is stored.
            using (var zip = new ZipArchive(File.Create(Path.Combine(folder, "SSRating.zip")), ZipArchiveMode.Create))
            {
                // The ini holds a [Fall] section with one line "Sichtweise=" followed by the
                // view's integer value.
                using (var ini = new StreamWriter(zip.CreateEntry("Dokumente/fall.ini").Open()))
                    ini.Write("[Fall]\r\nSichtweise=" + (int)view + "\r\n");
                using (var doc = new StreamWriter(zip.CreateEntry("Dokumente/Notiz.txt").Open()))
                    doc.Write("Gespräch mit der Geschäftsführung");
            }
            // IAnseFileService stores the archive for the case; it is fetched like the other
            // services.
            var files = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // Semicolon-separated file infos: the case number is padded to three digits (64
            // becomes "064"), the third field is the kind's integer value, and the last two are
            // the extension and the file name.
            string infos = string.Join(";", "0", fall.ToString("D03"), ((int)OfficeFileKennung.StarkSchwachZip).ToString(), "0", "0", "20640101", "120000", "zip", "SSRating.zip");
            // Copies SSRating.zip from the folder into the store for the case; the folder is
            // deleted afterwards, so only the stored copy remains.
            Assert.True(files.WriteSingleFileToDb(Assistent.Transfer, infos, OfficeFileKennung.StarkSchwachZip, folder, fall, true));
            Directory.Delete(folder, true);
        }

        /// <summary>Page 1 of a case with a stored analysis offers to keep it; chosen anew, its view is not taken over.</summary>
        [Fact]
        public void WizardTakesTheStoredViewOnlyWhenKeptOnPageOne()
        {
            // Case 61 is seeded once and used in both rounds with company 2061.
            const int fall = 61;
            OldAnalysis(fall, Sichtweisen.Erweitert);
            // Two rounds on the same seeded case: first choosing the view anew, then keeping the
            // stored one.
            foreach (bool keep in new[] { false, true })
            {
                var item = shell.GetWorkItem<WorkItem>(Prefix + "DrsLightWizardWorkItem");
                shell.OnUi(() => item.State[StartKey] = new List<int> { 2061, fall });
                IAsyncResult running = shell.Start(() => item.Run());
                // The wizard's form is recognised by its lstSteps control.
                Form wizard = shell.WaitForFormWith("lstSteps", running);
                // The page steps run as one started call, which is awaited with Finish before Run.
                IAsyncResult steps = shell.Start(() =>
                {
                    // Because the case has a stored analysis, page one preselects keeping it in
                    // both rounds.
                    Assert.True(ShellFixture.Find<RadioButton>(wizard, "rbBeibehalten").Checked);
                    ShellFixture.Find<RadioButton>(wizard, keep ? "rbBeibehalten" : "rbNeuBestimmen").Checked = true;
                    Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                    // Two Next clicks lead from page one to the page with the view radio buttons.
                    next.PerformClick();
                    next.PerformClick();
                    // Kept, the stored extended view is preselected; chosen anew, the middle view
                    // is.
                    Assert.True(ShellFixture.Find<RadioButton>(wizard, keep ? "rbErweitert" : "rbMittel").Checked);
                    ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
                });
                shell.Finish(steps);
                shell.Finish(running);
            }
        }

        [Fact]
        public void WizardReportsTheFinishWithTheChosenView()
        {
            // Case 63 of company 2063, with no archive seeded.
            var start = new List<int> { 2063, 63 };
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DrsLightWizardWorkItem");
            shell.OnUi(() => item.State[StartKey] = start);

            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            IAsyncResult steps = shell.Start(() =>
            {
                ShellFixture.Find<RadioButton>(wizard, "rbNeuBestimmen").Checked = true;
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                next.PerformClick();
                // The compact view is chosen on the view page just before Finish.
                ShellFixture.Find<RadioButton>(wizard, "rbKompakt").Checked = true;
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            shell.Finish(steps);
            shell.Finish(running);

            // Finishing the wizard writes the return code 1 into the start list in place of case
            // and company.
            Assert.Equal(new[] { 1 }, start);
        }
    }
}
