using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Filter names for the process landscape, kept as strings. Callers compare them as text.
    /// </summary>
    public static class VGSProcessLandscapeFilter
    {
        public const String ShowAll = "ShowAll";
        public const String ShowAllInWork = "ShowAllInWork";
        public const String ShowAllReleased = "ShowAllReleased";
     
    }

}
