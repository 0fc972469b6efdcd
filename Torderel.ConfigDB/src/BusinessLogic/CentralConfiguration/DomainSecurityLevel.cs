namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    using System.Globalization;

    /// <summary>
    /// Management class for the domain security level.
    /// </summary>
    static internal class DomainSecurityLevel
    {
        /// <summary>
        /// Default value for the domain security level.
        /// Essentially this is "trust all network controllers"
        /// </summary>
        private const int c_DefaultSecurityLevel = 0;

        /// <summary>
        /// Subkey for setting storage
        /// </summary>
        private const string subKeyPathDomainSettings = "Components\\DomainSettings";

        /// <summary>
        /// Name of the entry for value of the security level.
        /// </summary>
        private const string entryNameSecurityLevel = "SecurityLevel";

        /// <summary>
        /// A missing subkey, a missing entry or an empty value all yield the default level 0. A
        /// stored value that is not a number makes int.Parse throw.
        /// </summary>
        public static int GetDomainSecurityLevel()
        {
            IConfigKey theRootKey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration();

            // late creation, so that we do not always create the sub structure.
            // only later completion of the service my add new parameters, but this is normally not necessary for DomainSettings.
            if (!theRootKey.ExistsKey(subKeyPathDomainSettings))
            {
                return c_DefaultSecurityLevel;
                // until now in a test with no structure, we just return the default.
            }
            theRootKey = theRootKey.GetKey(subKeyPathDomainSettings);
            if (!theRootKey.ExistsEntry(entryNameSecurityLevel))
            {
                return c_DefaultSecurityLevel;
            }

            string hErgStr = (string)theRootKey.GetEntry(entryNameSecurityLevel).Value;
            if (string.IsNullOrEmpty(hErgStr))
            {
                return c_DefaultSecurityLevel;
            }
            else
            {
                // Invariant culture matches the format written by SetDomainSecurityLevel, so
                // values round-trip. For example, 10 is stored as "10" and read back as 10.
                return int.Parse(hErgStr, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The level is stored as text, not as a number, and the getter parses it back.
        /// </summary>
        public static void SetDomainSecurityLevel(int securityLevel)
        {
            IConfigKey theRootKey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration();

            // Unlike the getter, this does not check first whether the subkey exists.
            IConfigKey theSecLevelKey = theRootKey.GetKey(subKeyPathDomainSettings);
            theSecLevelKey.GetEntry(entryNameSecurityLevel).Value = securityLevel.ToString(CultureInfo.InvariantCulture);
        }
    }
}
