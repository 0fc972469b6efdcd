using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// String filter names. They use the same names as the VgsTreeFilter members, but as text
    /// instead of the numbers 0, 100 and 200.
    /// </summary>
    public static class VGSDataTreeFilter
    {
        public const String All = "All";
        public const String Released = "Released";
        public const String InWork = "InWork";
    }
}
