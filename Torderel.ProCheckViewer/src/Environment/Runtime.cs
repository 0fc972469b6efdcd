using System;
using System.IO;

namespace Torderel.ProCheckViewer.Environment
{
    internal static class Runtime
    {
        public static bool CPlusPlus14Installed
        {
            get
            {
                try
                {
                    // Looks for the C++ 2015+ runtime in the 32-bit system folder, which is
                    // SysWOW64 on 64-bit Windows.
                    return File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.SystemX86), "vcruntime140.dll"));
                }
                catch (ArgumentException)
                {
                }
                catch (PlatformNotSupportedException)
                {
                }
                // If the folder cannot be determined, the runtime is assumed present rather than
                // blocking the start.
                return true;
            }
        }
    }
}
