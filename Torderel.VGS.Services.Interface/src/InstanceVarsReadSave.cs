using System;

namespace Torderel.VGS.Services.Interface
{
    /// <summary>
    /// Names the instance variables that are read and saved.
    /// </summary>
    public static class InstanceVarsReadSave
    {
        #region Constants

        /// <summary>
        /// Key for the productivity GUID of an instance. The string must stay exactly as it is,
        /// because stored data is looked up by it.
        /// </summary>
        public const String DapPgNrProductivityGuid = "DapPgNr_ProductivityGuid";

        #endregion Constants
    }
}
