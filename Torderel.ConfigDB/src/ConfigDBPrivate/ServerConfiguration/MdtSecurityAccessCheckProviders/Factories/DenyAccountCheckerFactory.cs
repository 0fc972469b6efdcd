using System;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Factories
{
    /// <summary>
    /// Represents the DenyAccountChecker class.
    /// </summary>
    internal class DenyAccountCheckerFactory
    {
        /// <summary>
        /// Gets the checker.
        /// </summary>
        /// <returns></returns>
        public static IDenyAccountChecker GetChecker()
        {
            // This uses the same setting as the other share-info factories, so deny checks and
            // account lists come from the same source.
            switch (InternalSettingsTyped.GetTypedInternalSettings().
                GtmRemoteServiceShareInfoProvider)
            {
                case InternalSettingsTyped.ShareInfos.UseWmi_Value0:
                    {
                        return new WmiDenyAccountChecker();
                    }
                case InternalSettingsTyped.ShareInfos.UseNetApi_Value1:
                    {
                        return new NetApiDenyAccountChecker();
                    }
                default:
                    {
                        // An unknown setting value throws on every call; no fallback provider
                        // exists.
                        throw new NotImplementedException();
                    }
            }
        }
    }
}
