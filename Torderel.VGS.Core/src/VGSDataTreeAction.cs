using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Tree action names. These are kept as strings, and the numeric VgsTreeFilter enum is a
    /// separate type.
    /// </summary>
    public static class VGSDataTreeAction
    {
        public const String Remove = "Remove";
        public const String Insert = "Insert";
        public const String Modify = "Modify";
    }
}
