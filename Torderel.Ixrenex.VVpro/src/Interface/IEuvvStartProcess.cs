using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IEuvvStartProcess
    {
        void StartProcess(String pathToExecutable, String fileName);
        /// <summary>
        /// Unlike StartProcess, this resolves the program from its registered name instead of
        /// taking a path.
        /// </summary>
        void StartRegistredExecutable(string exeName, string parameter);
    }
}
