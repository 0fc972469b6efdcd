using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The launcher's program run in-process (in an application domain of the program's folder with the launcher's
    /// configuration, under the X display): the screens of 040 opened on the topics and services the code opens
    /// them by, each checked for the client's data from the database.
    /// </summary>
    public class ScreenTests
    {
        private static readonly string ProgramFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        [Fact]
        public void NavigationAndScreenEventsOpenReceiptsPackagesProtocolsSettingsAndCertificateWizardWithTheClientsData()
        {
            VVproDatabase.EnsureCreated();
            string guid = Guid.NewGuid().ToString();
            int mandant = new Random().Next(1000, 99999);
            var domain = AppDomain.CreateDomain("VVpro", null, new AppDomainSetup
            {
                ApplicationBase = ProgramFolder,
                ConfigurationFile = Path.Combine(ProgramFolder, "Torderel.Ixrenex.VVpro.Launcher.exe.config"),
            });
            var program = (ProgramDriver)domain.CreateInstanceFromAndUnwrap(typeof(ProgramDriver).Assembly.Location, typeof(ProgramDriver).FullName);
            try
            {
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2024", "Mandant=" + mandant, "Berater=4711");
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                VVproDatabase.Mysql(
                    "INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2024-03-01');" +
                    "INSERT INTO u_vsa_VATRefundApplicationPackage (IdMandant, PaketName, SentDateTime) VALUES (" + id + ", 'Paket " + mandant + "', '2024-04-02 10:00:00');" +
                    "INSERT INTO u_vsa_Applicant (IdMandant, NameFree, CountryCode, UseDefaultProRata) VALUES (" + id + ", 'Antragsteller " + mandant + "', 'DE', 0);");

                // The navigation's entries (their node keys), as the overviews filter by them.
                Assert.Contains("RE-" + mandant, program.Publish("Torderel.Ixrenex.VVpro.Events.Filter.FilterBelegeEvent", "Belege.Alle", "BelegDarstellungView", "RE-" + mandant));
                Assert.Contains("Paket " + mandant, program.Publish("Torderel.Ixrenex.VVpro.Events.Filter.FilterPaketeEvent", "Antragspaket.Alle", "AntragspaketDarstellungView", "Paket " + mandant));
                Assert.Contains("Paket " + mandant, program.Publish("Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleButtonAusfuehren", "Protokolle.Alle", "BzstProtocolViewView", "Paket " + mandant));

                // The settings (as the application screen opens them) with the client's applicant on its page.
                string[] settings = program.ShowSettings("Antragsteller " + mandant);
                Assert.Contains("Übernehmen", settings);
                Assert.Contains("Antragsteller " + mandant, settings);

                // The settings pages' certificate wizard with the representative's certificate.
                Assert.Contains("Zertifikat " + mandant, program.PublishWizard("Zertifikat " + mandant));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>Runs the launcher's program in its application domain and drives it on its UI thread.</summary>
        public sealed class ProgramDriver : MarshalByRefObject
        {
            private object program;
            private Form shell;

            public void Start(params string[] arguments)
            {
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                Type type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Torderel.Ixrenex.VVpro.Launcher.exe")).GetType("Torderel.Ixrenex.VVpro.Launcher.Program", true);
                type.GetField("commandLineArguments", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, arguments);
                this.program = Activator.CreateInstance(type, true);
                Exception failure = null;
                var thread = new Thread(() =>
                {
                    try
                    {
                        type.GetMethod("Run").Invoke(this.program, null);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                DateTime end = DateTime.UtcNow.AddSeconds(40);
                while (this.shell == null && failure == null && DateTime.UtcNow < end)
                {
                    Thread.Sleep(250);
                    var main = this.Root?.WorkItems.FindByType<Torderel.Ixrenex.VVpro.Presentation.VVproMainWorkItem>().FirstOrDefault();
                    if (main?.MainView != null)
                    {
                        this.shell = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
                    }
                }

                if (this.shell == null)
                {
                    throw new InvalidOperationException("the main screen was not shown: " + failure + "; root " + (this.Root != null) + ", work items " + (this.Root == null ? string.Empty : string.Join(", ", this.Root.WorkItems.Select(w => w.Key + "=" + w.Value.GetType().Name))) + ", forms " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text + "/" + f.Visible)));
                }
            }

            private WorkItem Root => (WorkItem)this.program?.GetType().GetProperty("RootWorkItem").GetValue(this.program);

            /// <summary>Publishes the topic with the key; the texts the view of the name shows (once the expected one is among them, at most 10 s).</summary>
            public string[] Publish(string topic, string key, string viewName, string expected)
            {
                this.OnUi(() => this.Root.EventTopics[topic].Fire(this, new DataEventArgs<string>(key), this.Root, PublicationScope.Global));
                return this.TextsOf(viewName, expected);
            }

            /// <summary>
            /// The settings, opened by the settings manager as the application screen opens them: the texts of the
            /// screen, then those of the applicant page chosen in its tree (once the expected one is among them).
            /// </summary>
            public string[] ShowSettings(string expected)
            {
                this.OnUi(() => this.Root.Services.Get<IVVproSettingsManager>(true).ShowSettingsManager(settingsStartPage.SkinSite, false, null));
                string[] texts = this.TextsOf("EinstellungenView", "Übernehmen");
                this.OnUi(() => All(View("EinstellungenView")).OfType<Torderel.Framework.Windows.Controls.ExtendedTree>().First().GetNodeByKey("Antragsteller").Selected = true);
                return texts.Concat(this.TextsOf("EinstellungAntragstellerView", expected) ?? new string[0]).ToArray();
            }

            /// <summary>The settings pages' certificate wizard topic with a certificate mask of the name.</summary>
            public string[] PublishWizard(string name)
            {
                this.OnUi(() => this.Root.EventTopics["Torderel.Ixrenex.VVpro.Events.ZertifikateZertifikatWizard"].Fire(this, new DataEventArgs<structZertifikatWizardMaske>(new structZertifikatWizardMaske { ZertifikatNameFree = name }), this.Root, PublicationScope.Global));
                return this.TextsOf("ZertifikatWizardView", name);
            }

            private string[] TextsOf(string viewName, string expected)
            {
                string[] texts = null;
                DateTime end = DateTime.UtcNow.AddSeconds(10);
                do
                {
                    Thread.Sleep(200);
                    this.OnUi(() => texts = Texts(View(viewName)));
                }
                while ((texts == null || !texts.Contains(expected)) && DateTime.UtcNow < end);
                return texts;
            }

            public void Stop()
            {
                if (this.shell != null && this.shell.IsHandleCreated && this.Root != null)
                {
                    this.OnUi(() => this.Root.Services.Get<ITorderelManager>(true).ExitApplication(null));
                }
            }

            private void OnUi(Action action)
            {
                Exception failure = null;
                this.shell.Invoke(new Action(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                }));
                if (failure != null)
                {
                    throw new InvalidOperationException(failure.ToString());
                }
            }

            /// <summary>The view of the type name shown in the shell (null when none is).</summary>
            private Control View(string typeName)
            {
                return Application.OpenForms.Cast<Form>().SelectMany(All).FirstOrDefault(c => c.GetType().Name == typeName);
            }

            private static IEnumerable<Control> All(Control control)
            {
                yield return control;
                foreach (Control child in control.Controls)
                {
                    foreach (Control inner in All(child))
                        yield return inner;
                }
            }

            /// <summary>The texts the view shows: its controls' texts and its grids' cells.</summary>
            private static string[] Texts(Control view)
            {
                if (view == null)
                {
                    return null;
                }

                var texts = new List<string>();
                foreach (Control control in All(view))
                {
                    texts.Add(control.Text);
                    if (control is DataGridView grid)
                    {
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            foreach (DataGridViewCell cell in row.Cells)
                                texts.Add(Convert.ToString(cell.Value));
                        }
                    }
                }

                return texts.ToArray();
            }
        }
    }
}
