using System;
using System.IO;
using System.Windows.Forms;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Factoring.Launcher
{
    internal class Program : ShellApplication<UIWorkItem>
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs and clipboard.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Tracer.Information("Torderel.Factoring.Launcher", args);

                string path = Path.GetDirectoryName(Application.ExecutablePath);
                if (path != null)
                {
                    // Relative paths then resolve against the program folder, not the launch
                    // folder.
                    Directory.SetCurrentDirectory(path);
                }

                new Program().Run();
            }
            catch (Exception ex)
            {
                // Errors thrown by Run land here too; Main then returns and the process ends.
                var fex = new FactoringException(
                    "FAC00001", "Es ist ein unerwarteter Fehler aufgetreten", ex
                    );
                var msg = "TORDEREL Factoring - Allgemeiner Fehler";
                ExceptionInfoDialog.Show(msg, null, fex);
            }
        }
    }
}
