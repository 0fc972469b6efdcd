using System;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// The result of ProCheck.Import. Only the first failed check is reported.
    /// </summary>
    internal enum ImportSuccess
    {
        Ok,
        NotStarted,
        FileNotFound,
        ProCheckIsRunning
    }
}
