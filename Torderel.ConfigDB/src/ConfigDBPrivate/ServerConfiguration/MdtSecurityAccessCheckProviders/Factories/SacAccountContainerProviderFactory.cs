using System;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Factories
{
    internal class SacAccountContainerProviderFactory
    {
        /// <summary>
        /// Gets the provider.
        /// </summary>
        /// <returns></returns>
        public static ISacAccountContainerProvider GetProvider()
        {
            // This uses the same GtmRemoteServiceShareInfoProvider switch as the permission and
            // deny checker factories.
            switch (InternalSettingsTyped.GetTypedInternalSettings().
                GtmRemoteServiceShareInfoProvider)
            {
                case InternalSettingsTyped.ShareInfos.UseWmi_Value0:
                    {
                        return new WmiSacAccountProvider();
                    }
                case InternalSettingsTyped.ShareInfos.UseNetApi_Value1:
                    {
                        return new NetApiSacAccountProvider();
                    }
                default:
                    {
                        // An unknown setting value throws here instead of returning an empty
                        // provider.
                        throw new NotImplementedException();
                    }
            }
        }
    }
}
