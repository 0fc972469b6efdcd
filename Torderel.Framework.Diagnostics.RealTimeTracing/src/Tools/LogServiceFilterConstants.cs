using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// A constant's value can differ from its name, as with AppId and ProcessId. Use the value, not
    /// the member name, as the key.
    /// </summary>
    public static class LogServiceFilterConstants
    {
        public const String AppId = "AnwendungsID";
        public const String AppName = "AppName";
        public const String AppVersion = "AppVersion";
        public const String ExeFile = "ExeFile";
        public const String ExeFileVersion = "ExeFileVersion";
        public const String ScenarioId = "ScenarioID";
        public const String StartTime = "StartTime";
        public const String Duration = "Duration";
        public const String ProcessGuid = "ProcessGuid";
        public const String ProcessId = "ProcessID";
        public const String InteractionCategory = "InteractionCategory";
    }
}
