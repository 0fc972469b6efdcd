using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Setting actions, matched by exact string. Temporary sits alongside Reset and Update as a
    /// separate value.
    /// </summary>
    public static class VGSSettingAction
    {
        public const String Reset = "Reset";
        public const String Update = "Update";
        public const String Temporary = "Temporary";
    }
}
