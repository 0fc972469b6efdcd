using Torderel.ConfigDB.CentralConfiguration;

namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    /// <summary>
    /// This implementation gets the current configuration from the central configuration.
    /// </summary>
    internal class DomainSettings : IConfigDomainSettings
    {
        /// <summary>
        /// Languages and such things
        /// </summary>
        private static class CoInConsts
        {
            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string subKeyPathSettings = "Components\\DomainSettings";

            /// <summary>
            /// Uses for the custom settings, that might affect other parts of the ConfigDB system.
            /// </summary>
            public const string subKeyNameCustomParameters = "Parameters";
        } // CoInConsts

        #region constructor
        /// <summary>
        /// The base key is resolved once, when the object is constructed.
        /// </summary>
        public DomainSettings()
        {
            InventoryBaseKey = GetCentralInventoryBaseKey();
        }
        #endregion

        #region interface methods

        /// <summary>
        /// Reactive the root key for the Domain Settings dataset.
        /// </summary>
        public IConfigKey InventoryBaseKey { get; private set; }

        /// <summary>
        /// Retrieves the root key for the storage targeting the domain settings type key.
        /// 
        /// [doc]
        /// Retrieve the root key for all settings of the customer location.
        /// The main key is called "DomainSettings", relative to the "Components" root.
        /// @n
        /// Each settings can be described by its "type-key" (for example "Parameters").
        /// All these type keys are direct sub keys of this main key.
        /// Each setting type key can hold multiple sub keys, where each describes
        /// - the settings (or options) of a specific installation target (subproduct) or
        /// - the central configuration settings of the customer domain (in the domain root).
        /// 
        /// </summary>
        private static IConfigKey GetCentralInventoryBaseKey()
        {
            // late creation, so that we do not find it all the time.
            // until now in a test with no structure, we just return the default.
            IConfigKey theBaseKey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration();
            // This is the same subkey path that DomainSecurityLevel uses. The SecurityLevel entry
            // and the Parameters subkey therefore sit under one key.
            return theBaseKey.GetKey(CoInConsts.subKeyPathSettings);
        }

        /// <summary>
        /// Retrieves the root key for the storage targeting the inventory settings type key.
        /// </summary>
        public IConfigKey GetCustomParameters()
        {
            IConfigKey theBaseKey = this.InventoryBaseKey;
            // A new key object is built on every call. The "as" cast yields null when the base key
            // is not a ConfigKey.
            IConfigKey theParamKey = new ConfigKey(theBaseKey as ConfigKey,
                                                   CoInConsts.subKeyNameCustomParameters);

            return theParamKey;
        }
        #endregion interface methods
    }
}
