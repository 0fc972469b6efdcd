using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Refresh actions. Delete and Reload are matched by exact string.
    /// </summary>
    public static class VGSRefreshDataAction
    {
        public const String Delete = "Delete";
        public const String Reload = "Reload";
    }
}
