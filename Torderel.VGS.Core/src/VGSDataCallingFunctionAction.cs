using System;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Action names for calling functions. Values are compared as plain text, so changing a string
    /// changes which callers match it.
    /// </summary>
    public static class VGSDataCallingFunctionAction
    {
        /// <summary>
        /// The same text is used in VGSDataQualificationAction and VGSDataTreeAction. A bare string
        /// does not show which of those sets it came from.
        /// </summary>
        public const String Remove = "Remove";
        public const String Insert = "Insert";
        public const String ModifyStructure = "ModifyStructure";
        public const String ModifyText = "ModifyText";
    }
}
