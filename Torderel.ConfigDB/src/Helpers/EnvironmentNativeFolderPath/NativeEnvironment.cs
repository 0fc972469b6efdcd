using System;

namespace Torderel.EnvironmentNativeFolderPath
{
    /// <summary>
    /// Special folders as the operating system reports them for the real user, also in a
    /// redirected or virtualised process.
    /// </summary>
    internal static class NativeEnvironment
    {
        /// <summary>The user's local application data folder (%LOCALAPPDATA%).</summary>
        public static string GetFolderLocalApplicationData()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
            if (string.IsNullOrEmpty(path))
            {
                path = Environment.GetEnvironmentVariable("LOCALAPPDATA");
            }
            return path;
        }
    }
}
