/*
 * Runs the KPI cockpit the way the installed launcher does and checks the PDF it files. The test
 * copies the launcher's configuration with two data paths added, writes a 2044 accounting year,
 * and creates a separate application domain rooted in the program folder that reads that copied
 * configuration. LauncherShell is created inside that domain and called through a proxy. It starts
 * the shell on its own STA thread and waits for the main form, then runs the cockpit and drives
 * the filing dialog by marshalling each UI step onto the shell's thread. The current directory and
 * the domain are restored in a finally block whatever happens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>
    /// The cockpit from the launcher's start: the launcher's program folder and configuration (Torderel.Factoring.Launcher's App.config, only the
    /// analysis' data folders added) in an application domain of their own, the cockpit run there by its id and
    /// handed to the document management as PDF (the PDF server's profiles, the user administration's right and
    /// the document management all come from the launcher's configuration).
    /// </summary>
    [Collection("Shell")]
    public class CockpitLauncherTests
    {
        [Fact]
        public void TheLaunchersCockpitFilesItsPdfInTheDocumentManagement()
        {
            // the launcher's program folder: the repository's bin/ (tests/<name>/bin/Release -> ../../../../bin)
            string program = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));
            // Removed and recreated, so data left by an earlier run cannot feed this run's
            // cockpit.
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-launcher");
            if (Directory.Exists(data)) Directory.Delete(data, true);
            Directory.CreateDirectory(data);
            string config = Path.Combine(data, "Torderel.Factoring.Launcher.exe.config");
            // The two keys are inserted right after the opening appSettings tag, so every other
            // setting in the launcher's configuration stays as configured.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(program, "Torderel.Factoring.Launcher.exe.config")).Replace(
                "<appSettings>",
                "<appSettings><add key=\"Torderel.Raltevan.Unternehmensanalyse.DataPath\" value=\"" + Path.Combine(data, "anse") + "\" />" +
                "<add key=\"Torderel.Raltevan.Unternehmensanalyse.IrwDataPath\" value=\"" + Path.Combine(data, "irw") + "\" />"));
            string archive = Path.Combine(program, "DokOrg");
            string filed = Path.Combine(archive, "Analysecockpit 2044.pdf");
            // Deleted beforehand, so the existence check at the end proves that this run filed the
            // PDF.
            if (File.Exists(filed)) File.Delete(filed);

            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(Path.Combine(data, "irw"));
            accounting.Wirtschaftsjahr("2044", new DateTime(2044, 1, 1), new DateTime(2044, 12, 31), 4);
            // Together with the posting above, 300,000 is credited and 120,000 debited; their
            // difference of 180,000 is what the PDF must show as 180.000,00.
            accounting.Buchung("2044", "8400", new DateTime(2044, 3, 31), "1", "EUR", "1200", 300000m, "H", "DE");
            accounting.Buchung("2044", "3400", new DateTime(2044, 4, 30), "2", "EUR", "1200", 120000m, "S", "DE");

            // started in its folder (its plug-ins are looked for there)
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = program;
            // The new domain resolves assemblies from the program folder and reads the copied
            // configuration instead of this test's.
            AppDomain domain = AppDomain.CreateDomain("launcher", null, new AppDomainSetup { ApplicationBase = program, ConfigurationFile = config });
            try
            {
                // a copy of this assembly: Mono shares an assembly's resolved references between the domains that load it from one path
                string copy = Path.Combine(data, Path.GetFileName(typeof(LauncherShell).Assembly.Location));
                // The xunit assemblies are copied beside the assembly copy, so the references of
                // the copy loaded from the data folder resolve from that same folder.
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "xunit.*.dll").Concat(new[] { typeof(LauncherShell).Assembly.Location }))
                    File.Copy(file, Path.Combine(data, Path.GetFileName(file)), true);
                // LauncherShell derives from MarshalByRefObject, so this is a proxy, and every
                // call below runs inside the launcher's domain.
                var launcher = (LauncherShell)domain.CreateInstanceFromAndUnwrap(copy, typeof(LauncherShell).FullName);
                launcher.Start();
                IList<string> messages = launcher.FileTheCockpit("Analysecockpit 2044");
                launcher.Close();
                // Every modal form closed during filing is listed, so an empty list means no
                // message appeared.
                Assert.Empty(messages);
            }
            finally
            {
                Environment.CurrentDirectory = directory;
                // Because the unload sits in finally, it also runs when the launcher throws, and
                // the domain does not outlive the test.
                AppDomain.Unload(domain);
            }

            Assert.True(File.Exists(filed), filed);
            // Code page 1252 turns each byte into one character, so the literal text inside the
            // PDF can be searched as a string.
            string pdf = System.Text.Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(filed));
            // Deleted before the content assertions, so a failing assertion still leaves no file
            // behind for the next run.
            File.Delete(filed);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(Rohertrag", pdf);
            Assert.Contains("180.000,00", pdf);
        }

        /// <summary>The launcher's shell (ShellApplication with the launcher's configuration) on a thread of its own.</summary>
        public sealed class LauncherShell : MarshalByRefObject
        {
            /// <summary>
            /// These fields are written on the shell thread and read by the caller only after ready
            /// has been signalled.
            /// </summary>
            private ShellApplication<UIWorkItem> application;
            private Form shell;
            private Exception failure;

            public void Start()
            {
                // Signalled either when the main form is visible or when starting throws, so Start
                // has a single wait for both outcomes.
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    try
                    {
                        // The timer is created on the new thread before Run, so its ticks arrive
                        // through that thread's message loop. It polls every 100 ms until a
                        // visible form whose type is named ShellForm exists.
                        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                        {
                            timer.Tick += (s, e) =>
                            {
                                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ShellForm" && f.Visible);
                                if (form == null) return;
                                // Stopping first keeps later ticks from signalling again or
                                // replacing the stored form.
                                timer.Stop();
                                this.shell = form;
                                ready.Set();
                            };
                            timer.Start();
                            this.application = new ShellApplication<UIWorkItem>();
                            this.application.Run();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Recording the exception and signalling lets Start fail at once instead
                        // of waiting out its timeout.
                        this.failure = ex;
                        ready.Set();
                    }
                });
                // Windows Forms needs a single-threaded apartment. As a background thread it does
                // not keep the process alive once the test ends.
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                // Waits up to 90 seconds. The message carries the thread's exception when there
                // was one, and nothing after the colon when the form simply never appeared.
                if (!ready.WaitOne(90000) || this.failure != null)
                {
                    throw new InvalidOperationException("the launcher's shell did not come up: " + this.failure);
                }
            }

            /// <summary>Runs the cockpit by its id and files it under the name; the texts of the messages shown.</summary>
            public IList<string> FileTheCockpit(string name)
            {
                // The period and the cockpit run are created on the shell thread through OnUi. The
                // period 20440101 to 20441231 matches the year of the postings.
                var item = (AnseCockPitWorkItem)this.OnUi(() =>
                {
                    UIWorkItem root = this.application.RootWorkItem;
                    root.Services.Get<IAllPeriodReadService>().CreatePeriodInWinPart(20440101, 20441231, 101, 0, "Ist 2044", 1);
                    var cockpit = (AnseCockPitWorkItem)root.Services.Get<IWorkItemManager>().GetWorkItem(root, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseCockPitWorkItem");
                    cockpit.Run();
                    return cockpit;
                });

                // BeginInvoke returns immediately, which leaves this thread free to find and
                // answer the dialog that the filing shows on the shell thread.
                IAsyncResult running = this.shell.BeginInvoke(new Action(() => item.CockpitToDokOrgPdf()));
                // A single 30-second deadline covers both the wait for the dialog and the closing
                // of messages afterwards.
                DateTime end = DateTime.UtcNow.AddSeconds(30);
                Form dialog = null;
                while (dialog == null && !running.IsCompleted && DateTime.UtcNow < end)
                {
                    Thread.Sleep(100);
                    // The dialog is recognised by having a control named txtBezeichnung anywhere
                    // among its children.
                    dialog = (Form)this.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.Find("txtBezeichnung", true).Length > 0));
                }

                // A null dialog means the filing finished or the deadline passed without the
                // dialog being seen; either case fails here.
                if (dialog == null)
                {
                    throw new TimeoutException("the document management's dialog was not shown");
                }

                this.OnUi(() =>
                {
                    // The name is typed before btnAblegen is clicked, and both steps happen in one
                    // call on the shell thread.
                    dialog.Controls.Find("txtBezeichnung", true)[0].Text = name;
                    ((Button)dialog.Controls.Find("btnAblegen", true)[0]).PerformClick();
                    return null;
                });
                var messages = new List<string>();
                while (!running.IsCompleted && DateTime.UtcNow < end)
                {
                    Thread.Sleep(200);
                    this.OnUi(() =>
                    {
                        // ToList copies the open forms first, because closing one changes
                        // Application.OpenForms while it is being walked.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        {
                            messages.Add(form.Text);
                            form.Close();
                        }

                        return null;
                    });
                }

                // Waits for the filing call to complete before the collected titles are returned.
                this.shell.EndInvoke(running);
                return messages;
            }

            private object OnUi(Func<object> function)
            {
                // Invoke runs the function on the shell's thread and blocks until it returns,
                // handing back its result.
                return this.shell.Invoke(function);
            }

            public void Close()
            {
                // The form is closed from its own thread, as Windows Forms requires.
                this.shell.Invoke(new Action(() => this.shell.Close()));
            }
        }
    }
}
