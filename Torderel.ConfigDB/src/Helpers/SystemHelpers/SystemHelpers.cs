using System;
using Torderel.ConfigDB.Helpers.OwnMachineHelper;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>Facts about the machine and process the configuration database runs in.</summary>
    internal static class SystemHelpers
    {
        private static string machineNameCached;

        /// <summary>The NetBIOS name of this machine, read once.</summary>
        public static string MachineNameCached
        {
            get { return machineNameCached ?? (machineNameCached = Environment.MachineName); }
        }

        /// <summary>True when this process runs as 64-bit image.</summary>
        public static bool Is64BitImage()
        {
            return Environment.Is64BitProcess;
        }

        /// <summary>True when the name means this machine (empty names included).</summary>
        public static bool IsOwnMachine(string machineName)
        {
            return OwnMachineCheckerFactory.Instance.IsOwnMachine(machineName);
        }
    }
}
