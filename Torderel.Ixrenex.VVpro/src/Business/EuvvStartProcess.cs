namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics;
    using System.IO;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Starts the programs the screens hand files to (a document by its folder and file name,
    /// a program by its registered name) through the operating system's shell.
    /// </summary>
    [Service(typeof(IEuvvStartProcess))]
    public sealed class EuvvStartProcess : IEuvvStartProcess
    {
        public void StartProcess(string pathToExecutable, string fileName)
        {
            if (string.IsNullOrEmpty(pathToExecutable))
            {
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            else
            {
                // Mono's shell start hands a document to no program: there the system's opener gets it.
                string document = Path.Combine(pathToExecutable, fileName);
                Process.Start(System.Environment.OSVersion.Platform == System.PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + document + "\"") : new ProcessStartInfo(document) { UseShellExecute = true });
            }
        }

        public void StartRegistredExecutable(string exeName, string parameter)
        {
            Process.Start(new ProcessStartInfo(exeName, parameter ?? string.Empty) { UseShellExecute = true });
        }
    }
}
