using System;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.ConfigDB.DataAccess
{
    internal static class HostingSidExtracter
    {
        /// <summary>
        /// Returns an empty string when the service is missing or any exception occurs, so callers
        /// never see a failure from here.
        /// </summary>
        public static string ExtractSidFromRequest()
        {
            string sID = string.Empty;
            try
            {
                var clientInformationService = ConfigDBFactory.GetTheWorkItem().Services.Get<IClientInformationService>();
                if (clientInformationService != null)
                {
                    sID = clientInformationService.InteractiveWindowsUserSid;
                }
            }
            catch (Exception)
            {
                // Nichts tun, Datenstrom wird bei einem Fehler nicht unterbrochen
            }
            return sID;
        }
    }
}
