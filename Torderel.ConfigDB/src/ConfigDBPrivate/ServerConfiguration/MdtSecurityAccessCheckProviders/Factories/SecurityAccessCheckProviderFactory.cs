using System;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Providers;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
using Torderel.ConfigDB.InternalSettings;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Factories
{
    [SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
    internal class SecurityAccessCheckProviderFactory
    {
        /// <summary>
        /// When this is set, the configured providers are ignored for every partition. It is
        /// static, so it applies process-wide until ResetProviders.
        /// </summary>
        private static IAccessCheckProvider[] s_testProviders  = null;

        /// <summary>
        /// Gets the providers.
        /// </summary>
        /// <param name="partitionInfos">The partition infos.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "SecurityAccessProvider"),
         SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object)"),
         SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId="Nummer")]
        public static IAccessCheckProvider[] GetProviders(IPartitionInfos partitionInfos)
        {
            // The same test array is returned whatever partitionInfos is passed.
            if (s_testProviders != null)
            {
                return s_testProviders;
            }

            InternalSettingsTyped.SecurityAccessCheckProviders whichProvider = InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceAccessCheckProvider;

            // Only values 1, 3 and 5 are supported. Value 5 checks share ACLs first and then NTFS
            // ACLs, in that order.
            switch (whichProvider)
            {
                case InternalSettingsTyped.SecurityAccessCheckProviders.ShareAcl_Value1:
                    {
                        // A new array and new providers are built on each call; nothing is cached.
                        return new IAccessCheckProvider[] { new SecurityAccessShareAclProvider(partitionInfos) };
                    }
                case InternalSettingsTyped.SecurityAccessCheckProviders.NtfsAcl_Value3:
                    {
                        return new IAccessCheckProvider[] { new SecurityAccessNtfsAclProvider(partitionInfos) };
                    }
                case InternalSettingsTyped.SecurityAccessCheckProviders.NtfsAclShareAcl_Value5:
                    {
                        return new IAccessCheckProvider[] { new SecurityAccessShareAclProvider(partitionInfos), new SecurityAccessNtfsAclProvider(partitionInfos) };
                    }

                default:
                    {
                        // The message repeats the setting value so the log shows which number was
                        // rejected.
                        string ex = string.Format("Das SecurityAccessProvider mit der Nummer '{0}' ist noch nicht vorhanden.",
                            InternalSettingsTyped.GetTypedInternalSettings().GtmRemoteServiceAccessCheckProvider);
                        throw new ConfigException(ex);
                    }
            }
        }

        /// <summary>
        /// Passing null has the same effect as ResetProviders.
        /// </summary>
        public static void SetTestProviders(IAccessCheckProvider[] providers)
        {
            s_testProviders = providers;
        }

        public static void ResetProviders()
        {
            s_testProviders = null;
        }

        #region private Konstruktoren
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityAccessCheckProviderFactory"/> class.
        /// </summary>
        private SecurityAccessCheckProviderFactory()
        { }
        #endregion

    }
}
