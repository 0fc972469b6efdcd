using System;
using JetBrains.Annotations;
using Microsoft.Win32;

namespace Torderel.Framework.Diagnostics
{
    [Obsolete("Relikt einer früheren Implementierung")]
    public static class InstallationHistoryHelper
    {
        [Pure]
        [NotNull]
        [Obsolete("Relikt einer früheren Implementierung")]
        public static string GetInstallationHistory(RegistryKey localMachine)
        {
            // Always returns an empty string, whatever the key holds, and never reads the
            // registry, so a null argument does not throw either.
            return string.Empty;
        }

    }
}
