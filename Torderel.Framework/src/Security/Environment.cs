using System;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// In this namespace the name Environment would reach the namespace
    /// Torderel.Framework.Environment; the security classes mean the system's environment.
    /// </summary>
    internal static class Environment
    {
        public static OperatingSystem OSVersion
        {
            get { return System.Environment.OSVersion; }
        }
    }
}
