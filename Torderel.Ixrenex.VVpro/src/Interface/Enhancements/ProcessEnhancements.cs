using System.ComponentModel;
using System.Diagnostics;

namespace Torderel.Ixrenex.VVpro.Interface.Enhancements
{
    public static class ProcessEnhancements
    {
        /// <summary>
        /// Ends the process and waits until it has exited. Null and already exited processes are
        /// ignored.
        /// </summary>
        public static void TerminateSafely(this Process value)
        {
            if (null == value) return;
            if (true == value.HasExited) return;

            try
            {
                // Kill can throw Win32Exception when access is denied or when the process is
                // already ending. This is ignored here, because the wait below follows in any
                // case.
                value.Kill();
            }
            catch (Win32Exception)
            {
                // Access denied - file already closed ?
            }
            finally
            {
                // This waits without a timeout, so it blocks if the process does not end.
                value.WaitForExit();
            }
        }

    }
}
