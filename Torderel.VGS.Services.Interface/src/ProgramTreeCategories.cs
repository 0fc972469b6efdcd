using System;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Category names used in the program tree.
    /// </summary>
    public static class ProgramTreeCategories
    {
        #region Constants

        /// <summary>
        /// This is the text shown to users. Data that is matched by category depends on this exact
        /// string.
        /// </summary>
        public const String OtherFunctions = "Sonstige Funktionen";

        #endregion Constants
    }
}
