/*
 * Drives the exception dialogs on their own STA threads, with a Windows Forms timer on each
 * thread's message loop acting as the user: it looks through the open forms, finds controls by
 * name and clicks buttons. The first test shows the info dialog for an error and waits until the
 * knowledge base search has produced links. It then records the title, error number and link
 * texts, opens the report and closes both dialogs. The second test opens the report dialog, enters
 * a temporary file name in the save dialog and checks the saved text. The last test checks which
 * exception notifier the framework picks up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Stubs.ExceptionSearch;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// The exception dialog: shows the error with its number, asks the knowledge base's exception search
    /// (the loopback stand-in at the configured base URL) for documents about it, and shows the report, which can be saved.
    /// </summary>
    public class ExceptionDialogTests
    {
        [Fact]
        public void DialogShowsTheErrorNumberAndTheDocumentsTheSearchFinds()
        {
            // Only the first document mentions FAC00003, and the assertions expect just its title
            // among the links.
            var documents = new[]
            {
                new KnowledgeDocument("http://127.0.0.1:18766/doc/1", "Datei fehlt beim Start", "Fehlernummer FAC00003: die Datei ist nicht vorhanden."),
                new KnowledgeDocument("http://127.0.0.1:18766/doc/2", "Andere Störung", "Fehlernummer FAC00004"),
            };
            // The search server listens on port 18766, records request paths and is disposed after
            // the assertions.
            using (var search = new ExceptionSearchServer(18766, documents))
            {
                var shown = new List<string>();
                // The dialogs need an STA thread with a message loop; the modal Show blocks this
                // thread until the dialog closes, and the timer ticks run on that loop.
                var thread = new Thread(() =>
                {
                    DateTime end = DateTime.UtcNow.AddSeconds(30);
                    bool reportRequested = false;
                    using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // the report, opened from the dialog's command button: shows the error's details
                            Form report = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "ExceptionReportDialog");
                            // An open report is handled first: whether its log box holds the
                            // message is recorded, then it is closed so control returns to the
                            // info dialog.
                            if (report != null)
                            {
                                shown.Add(report.Controls.Find("richtextboxLogFile", true).Single().Text.Contains("Die Datei fehlt.") ? "report with the message" : "report without the message");
                                report.Close();
                                return;
                            }

                            ExceptionInfoDialog dialog = Application.OpenForms.OfType<ExceptionInfoDialog>().FirstOrDefault();
                            if (dialog == null)
                                return;
                            Control panel = dialog.Controls.Find("helpdokuPanel", true).Single();
                            List<Control> links = Descendants(panel).OfType<LinkLabel>().Cast<Control>().ToList();
                            // Ticks keep returning until links appear or the 30-second deadline
                            // passes; after that the test goes on with whatever links exist, so a
                            // failed search shows up in the assertions rather than as a hang.
                            if (links.Count == 0 && DateTime.UtcNow < end)
                                return;
                            // reportRequested makes sure the details are recorded and the report
                            // is opened only once; on the tick after the report closes, the
                            // handler falls through and closes the dialog.
                            if (!reportRequested)
                            {
                                reportRequested = true;
                                shown.Add(dialog.Text);
                                shown.Add(dialog.Controls.Find("labelExceptionNo", true).Single().Text);
                                shown.AddRange(links.Select(l => l.Text));
                                // clicked after this tick: the report's modal loop must not run inside the timer's handler
                                var command = (Button)dialog.Controls.Find("buttonCommand", true).Single();
                                dialog.BeginInvoke(new MethodInvoker(command.PerformClick));
                                return;
                            }

                            // The timer stops before the dialog closes so that no later tick runs
                            // against a closing dialog.
                            timer.Stop();
                            dialog.Close();
                        };
                        timer.Start();
                        // The dialog's title is the first argument, and its error number comes
                        // from the exception; Show returns once a tick closes the dialog, which
                        // ends the thread.
                        ExceptionInfoDialog.Show("Factoring", null, new FrameworkException("FAC00003", "Die Datei fehlt."));
                    }
                });
                // Background thread, so a dialog that never closes does not keep the test process
                // alive.
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();

                // 60 seconds leaves room beyond the 30-second deadline inside the ticks.
                Assert.True(thread.Join(60000), "the dialog did not close");
                // Request paths are unescaped before comparing; the search asks for "Fehlernummer:
                // " followed by the error number.
                Assert.Contains("/excSearch/Fehlernummer: FAC00003", search.Requests.Select(Uri.UnescapeDataString));
                // The expected order is the dialog title, the error number label, the link titles,
                // then the report check.
                Assert.Equal(new[] { "Factoring", "Fehlernummer: FAC00003", "Datei fehlt beim Start", "report with the message" }, shown);
            }
        }

        [Fact]
        public void ReportIsSavedToTheFileChosenInTheSaveDialog()
        {
            // A unique name in the temp folder keeps runs from colliding; the finally block
            // deletes the file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fehlerbericht-" + Guid.NewGuid().ToString("N") + ".txt");
            var thread = new Thread(() =>
            {
                // Two lines joined by Environment.NewLine; the saved file must match this text
                // exactly.
                using (var report = new ExceptionReportDialog { ExceptionReport = "Fehlernummer: FAC00003" + System.Environment.NewLine + "Die Datei fehlt." })
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    bool saveClicked = false;
                    DateTime end = DateTime.UtcNow.AddSeconds(30);
                    // Tick sequence: first click the report's save button, then fill in and
                    // confirm the save dialog once it appears, then wait until the file exists or
                    // the deadline passes and close the report.
                    timer.Tick += (s, e) =>
                    {
                        // Mono's save dialog is a form of its own: the file name goes into its name box, then Save
                        Form saveDialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f != report && f.Text == "Fehlerbericht speichern");
                        if (saveDialog != null)
                        {
                            // The name box is found by the default file name the dialog proposes
                            // and overwritten with the temporary path.
                            Descendants(saveDialog).OfType<ComboBox>().Single(c => c.Text == "Fehlerbericht.txt").Text = file;
                            Button save = Descendants(saveDialog).OfType<Button>().Single(b => b.Text == "Save");
                            // BeginInvoke runs the click after this tick returns, so the save does
                            // not run inside the timer handler.
                            saveDialog.BeginInvoke(new MethodInvoker(save.PerformClick));
                            return;
                        }

                        if (!saveClicked)
                        {
                            saveClicked = true;
                            var button = (Button)report.Controls.Find("btnSave", true).Single();
                            report.BeginInvoke(new MethodInvoker(button.PerformClick));
                            return;
                        }

                        // Closing after the deadline as well lets the thread end, so a missing
                        // file fails the file read instead of hanging the test.
                        if (System.IO.File.Exists(file) || DateTime.UtcNow > end)
                        {
                            timer.Stop();
                            report.Close();
                        }
                    };
                    timer.Start();
                    report.ShowDialog();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();

            try
            {
                Assert.True(thread.Join(60000), "the report did not close");
                Assert.Equal("Fehlernummer: FAC00003" + System.Environment.NewLine + "Die Datei fehlt.", System.IO.File.ReadAllText(file));
            }
            finally
            {
                // Deletes the file even when an assertion fails; File.Delete does not throw when
                // the file is absent.
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void TheFrameworkFindsTheFallbackNotifierOfThisAssemblyByName()
        {
            // The notifier the framework resolves must be the fallback notifier type from this
            // forms assembly.
            Assert.IsType<Torderel.Framework.Windows.Forms.Exceptions.FallbackExceptionNotifier>(
                Torderel.Framework.Diagnostics.Exceptions.ExceptionNotification.Notifier);
        }

        /// <summary>
        /// Depth-first walk over all nested controls, each parent before its children; unlike
        /// Controls.Find, which matches by name, it lets the tests filter by type and text.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
