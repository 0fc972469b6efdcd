using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams
{
   static class DataEnvironmentSettingsSeam
    {
        /// <summary>
        /// Holdback time for cached DuId entries on the server, read from the internal settings on
        /// each call.
        /// </summary>
        public static int DuCacheHoldbackTime()
        {
            return InternalSettingsTyped.GetTypedInternalSettings().DuSerializedHoldbackTimeOnServer;
        }
    }
}
