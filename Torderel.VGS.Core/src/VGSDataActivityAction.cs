namespace Torderel.VGS.Core
{
    /// <summary>
    /// Action strings compared as exact text. Changing a value breaks every consumer that matches
    /// on it.
    /// </summary>
    public static class VGSDataActivityAction
    {
        /// <summary>
        /// Activity remove.
        /// </summary>
        public const string Remove          = "Remove";

        /// <summary>
        /// Activity insert.
        /// </summary>
        public const string Insert          = "Insert";

        /// <summary>
        /// Activity struct modify.
        /// </summary>
        public const string ModifyStructure = "ModifyStructure";

        /// <summary>
        /// Activity text modify.
        /// </summary>
        public const string ModifyText      = "ModifyText";
    }
}
