using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Windows.Forms.Visualizers;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// A shell application in this process, configured like the launcher (this assembly's .config): the presentation
    /// manager comes from the plug-in, builds the shell and runs it; a splash screen visualizer shows until the shell
    /// is up (when a shell sets one).
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void SplashScreenShowsUntilTheShellIsShownAndTheShellRunsUntilClosed()
        {
            var seen = new List<string>();
            var thread = new Thread(() =>
            {
                DateTime end = DateTime.UtcNow.AddSeconds(30);
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                        string splash = IsSplashOpen() ? "splash" : "no splash";
                        ShellForm shell = forms.OfType<ShellForm>().FirstOrDefault(f => f.Visible);
                        if (shell == null && DateTime.UtcNow < end)
                            return;
                        timer.Stop();
                        if (shell != null)
                        {
                            seen.Add(splash + " with the shell");
                            seen.Add("workspace " + (shell.Key == PresentationModelConstants.ShellWorkspace));
                            shell.Close();
                        }
                    };
                    timer.Start();
                    new SplashApplication(seen).Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();

            Assert.True(thread.Join(60000), "the shell did not end");
            Assert.Equal(new[] { "splash before the shell", "no splash with the shell", "workspace True" }, seen);
        }

        private static bool IsSplashOpen()
        {
            return Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "SplashScreen" && f.Visible);
        }

        private sealed class SplashApplication : ShellApplication<UIWorkItem>
        {
            private readonly List<string> seen;

            public SplashApplication(List<string> seen)
            {
                this.seen = seen;
                VisualizerType = typeof(SplashScreenVisualizer);
            }

            /// <summary>Called while the root work item is set up, before the shell is built.</summary>
            protected override void AddServices()
            {
                this.seen.Add((IsSplashOpen() ? "splash" : "no splash") + " before the shell");
            }
        }
    }
}
