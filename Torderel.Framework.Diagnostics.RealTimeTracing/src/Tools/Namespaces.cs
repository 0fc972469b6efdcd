using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Values are plain namespace strings; changing one changes it for every user.
    /// </summary>
    public static class Namespaces
    {
        public const String Performance = "Torderel.Framework.Performance";
        public const String UserInteraction = "Torderel.Framework.UserInteraction";
        public const String UserEnvironment = "Torderel.Framework.UserEnvironment";
    }
}
