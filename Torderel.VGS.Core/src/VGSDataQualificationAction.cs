using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Qualification action names. "Remove", "Insert" and "Modify" match the tree action values
    /// character for character.
    /// </summary>
    public static class VGSDataQualificationAction
    {
        public const String Remove = "Remove";
        public const String Insert = "Insert";
        public const String Modify = "Modify";
    }
}
