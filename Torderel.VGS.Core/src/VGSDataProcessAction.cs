using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Process action names. Any code that compares against these strings depends on the exact
    /// spelling.
    /// </summary>
    public static class VGSDataProcessAction
    {
        public const String Release = "Release";
        public const String InWork = "InWork";
        public const String Undo = "Undo";
        public const String Import = "Import";
    }
}
