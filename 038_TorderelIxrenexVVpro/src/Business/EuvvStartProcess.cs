namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Starts the programs the screens hand files to (a document with the program given, a
    /// program by its registered name) through the operating system's shell.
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
                Process.Start(new ProcessStartInfo(pathToExecutable, "\"" + fileName + "\"") { UseShellExecute = true });
            }
        }

        public void StartRegistredExecutable(string exeName, string parameter)
        {
            Process.Start(new ProcessStartInfo(exeName, parameter ?? string.Empty) { UseShellExecute = true });
        }
    }
}
