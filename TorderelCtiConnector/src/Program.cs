using System;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace Torderel {
    static class Program {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            if (args.Contains("/setup", StringComparer.OrdinalIgnoreCase)) {
                string? aPath = Application.ExecutablePath;
                if (!string.IsNullOrEmpty(aPath)) {
                    // First run, done with admin privileges
                    TorderelCtiConnector.FirstRun(aPath);

                    // Starts the app again without /setup to run the tray app; the new process
                    // presumably inherits the elevated rights of setup.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                        FileName = aPath,
                        Arguments = "",
                        UseShellExecute = true
                    });
                }
            } else { 
                ApplicationConfiguration.Initialize();

                // Installs the WinForms context before the form is built so async continuations
                // return to the UI thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

                Application.Run(new MainForm());
            }
        } // static void Main()
    } // static class Program
} // namespace Torderel
