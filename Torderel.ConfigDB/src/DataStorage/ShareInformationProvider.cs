using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.Logging;

#nullable enable
namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Returns the share map from the configured provider and switches to the other provider after
    /// a failure.
    /// </summary>
    internal class ShareInformationProvider
    {
        [ SuppressMessage
            ( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "exception" ) ]

        // Gets all shares from NetApi32 and WMI to be checked for later used by ShareFolder.GetPartitionShareInfo
        public static IDictionary<string, string?> GetShareInfos( string servername )
        {
            // the used provider for WMI or NetApi32
            var netShareProvider = NetShareContainerProviderFactory.GetNetShareProvider();
            // The concrete type is the key under which this provider's failure is recorded.
            Type providerType = netShareProvider.GetType();

            // checks if the used provider already had an error; then both providers failed
            if( ErrorProviderIndex.Contains( providerType ) )
            {
                // Both providers have failed once in this process, so an empty map is returned
                // instead of retrying. This check is also what ends the recursion below.
                var configDBError = new CdbErrorGeneralError( null,"Beide Feigaben-Providers haben Fehler, und daher konnten keine Freigabenliste liefern");
                var configException = new ConfigException( configDBError ) ;
                return new Dictionary<string, string?>();
            }

            bool gotNetShares = netShareProvider.TryGetNetShares( servername, out var netShares );
            if( gotNetShares )
            {
                IDictionary<string, string?> shareInfoCollection = new Dictionary<string, string?>();
                //build dictionary for access at ShareFolder.GetPartitionShareInfo>
                foreach(var netShare in netShares)
                {
                    // Add throws on a duplicate share name.
                    shareInfoCollection.Add( netShare.Sharename, netShare.Path );
                }

                return shareInfoCollection;
            }
            // The used provider has got an error, and maybe an exception is reported internaly
            int rhsProvider;

            // cause of error remember
            if( netShareProvider is Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.Providers.NetShareContainerProvider )
            {
                ErrorProviderIndex.Add(
                    typeof( Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.Providers.
                        NetShareContainerProvider ) );
                // The NetApi32 provider failed, so the setting is switched to 0 (WMI). The branch
                // below switches to 1 (NetApi32).
                rhsProvider = 0;
            }
            else
            {
                ErrorProviderIndex.Add( typeof( WmiShareListGetter ) );
                rhsProvider = 1;
            }

            // remember that something wents wrong in used provider
            ErrorProviderIndex.Add( providerType );
            // switch provider
            InternalSettingsTyped.GetTypedInternalSettings().SetSetting( "GtmRemoteServiceShareInfoProvider",
                rhsProvider );

            // redo GetShareInfos
            return GetShareInfos( servername );
        }

        /// <summary>
        /// Types of providers that failed, kept for the lifetime of the process. Entries are never
        /// removed.
        /// </summary>
        static readonly HashSet<Type> ErrorProviderIndex = new HashSet<Type>();
    }
}
