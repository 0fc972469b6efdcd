using System;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Factories
{
    internal class AllPermissionCheckerFactory
    {
        /// <summary>
        /// Gets the checker.
        /// </summary>
        /// <returns></returns>
        public static IAllPermissionChecker GetChecker()
        {
            // The GtmRemoteServiceShareInfoProvider setting is read again on each call, so a
            // changed setting takes effect for the next checker.
            switch (InternalSettingsTyped.GetTypedInternalSettings().
                GtmRemoteServiceShareInfoProvider)
            {
                case InternalSettingsTyped.ShareInfos.UseWmi_Value0:
                    {
                        return new WmiNullDaclChecker();
                    }
                case InternalSettingsTyped.ShareInfos.UseNetApi_Value1:
                    {
                        return new NetApiAllPermissionChecker();
                    }
                default:
                    {
                        // A setting value other than WMI or NetApi fails here when a checker is
                        // requested, not at startup.
                        throw new NotImplementedException();
                    }
            }
        }
    }
}
