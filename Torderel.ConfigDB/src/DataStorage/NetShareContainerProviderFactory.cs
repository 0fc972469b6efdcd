using System;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.Providers;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Builds the share-listing provider chosen by the internal setting
    /// GtmRemoteServiceShareInfoProvider.
    /// </summary>
    internal class NetShareContainerProviderFactory
    {
        private static INetShareContainerProvider GetNetApiNetShareProvider()
        {
            INetShareEnvironment netShareEnvironment = new NetShareEnvironment();
            return new NetShareContainerProvider( netShareEnvironment );
        }

        private static INetShareContainerProvider GetWmiNetShareProvider()
        {
            return new WmiShareListGetter();
        }

        /// <summary>
        /// Setting 0 selects the WMI provider and 1 the NetApi32 provider; ShareInformationProvider
        /// writes the other value here when one provider fails. Any other value throws
        /// NotSupportedException.
        /// </summary>
        public static INetShareContainerProvider GetNetShareProvider()
        {
            INetShareContainerProvider provider;
            int providerIndex = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceShareInfoProvider;
            switch( providerIndex )
            {
                case 0:
                    provider = GetWmiNetShareProvider();
                    break;
                case 1:
                    provider = GetNetApiNetShareProvider();
                    break;
                default:
                    throw new NotSupportedException( "Unbekannter Freigaben-Provider: " + providerIndex );
            }
            return provider;
        }
    }
}
