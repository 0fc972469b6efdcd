using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2;

namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    /// <summary>
    /// The general information for all machines and a base class than can handle with all of them, with and without machine role.
    /// </summary>
    internal class ConfigInventoryMachineConfigurationGeneral
    {
        /// <summary>
        /// Languages and such things
        /// </summary>
        private static class CoInGenConsts
        {
            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string entryNameLastModified = "LastModified";

            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string entryNameLastPublished = "LastPublished";

            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string entryNameRoles = "Roles";

            public const string entryNameInstDu = "InstDataEnv";

            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string subKeyNameCustomParameters = "Parameters";

            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string subKeyNameMachineCustomParameters = "MachineParameters";
        } // CoInGenConsts

        /// <summary>
        /// This returns true only when the top byte, reserved for standard query flags, is zero.
        /// </summary>
        private static bool RoleHasNoStdQueryPart(ConfigInventoryMachineRole role)
        {
            // checkt, ob es in dem Role-Wert Bits im Std-Query Bereich gibt
            if (ExtractStdQuery(role) != 0)
            { return false; }

            return true;
        }

        private static uint ExtractStdQuery(ConfigInventoryMachineRole theRole2ExtractedStd)
        {
            uint hRole = (uint)theRole2ExtractedStd;
            // The top 8 bits hold standard query flags. For example, 0x01000004 yields 0x01000000.
            uint hRoleStdQuery = hRole & 0xFF000000u;

            return hRoleStdQuery;
        }

        private static uint GenericQueryToGenericMask(ConfigInventoryMachineRole genericRoleFilter)
        {
            uint hRoleFilter = (uint)genericRoleFilter;
            uint hStdQuery = ExtractStdQuery(genericRoleFilter);
            if (hStdQuery != 0)
            {
                // The whole top byte is matched against the switch cases. Combined query bits that
                // fit no case add nothing to the mask.
                uint hStdQueryMaybe = StdQueryToStdMask((ConfigInventoryMachineRole)hStdQuery);
                hRoleFilter |= hStdQueryMaybe;
            }
            return hRoleFilter;
        }

        private static uint StdQueryToStdMask(ConfigInventoryMachineRole stdqueryAndExplizitValues)
        {
            uint hErg = 0;
            switch (stdqueryAndExplizitValues)
            {
                // The masks split the lower 24 bits. The low byte is clients, bits 8 to 23 are all
                // servers, and bits 12 to 23 are special servers.
                case ConfigInventoryMachineRole.Std_AllMachines:
                    // alle Maschinen, Clients und Server.
                    hErg = 0x00FFFFFFu;
                    break;

                case ConfigInventoryMachineRole.Std_AllOnlyservers:
                    // alle bis auf die Clients
                    hErg = 0x00FFFF00u;
                    break;

                case ConfigInventoryMachineRole.Std_AllOnlySpecialServers:
                    hErg = 0x00FFF000u;
                    break;
            }

            return hErg;
        }

        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "Standard-Query-Rolle")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "Rolle")]
        public static void EnsureRoleHasNoStdQueryPartAndThrow(ConfigInventoryMachineRole theRole2Check, string contextInfoOnError)
        {
            if (!RoleHasNoStdQueryPart(theRole2Check))
            {
                // Role entspricht nicht den Anforderungen
                CdbErrorRoleNotAllowedInContext theError = new CdbErrorRoleNotAllowedInContext(null, theRole2Check.ToString(), contextInfoOnError);
                throw new ConfigException(theError);
            }
        }

        internal static void EnsureRoleIsNotCombinedAndThrowForTest(ConfigInventoryMachineRole theRole2Check, string contextInfoOnError)
        {
            EnsureRoleIsNotCombinedAndThrow(theRole2Check, contextInfoOnError);
        }

        private static void EnsureRoleIsNotCombinedAndThrow(ConfigInventoryMachineRole theRole2Check, string contextInfoOnError)
        {
            EnsureRoleHasNoStdQueryPartAndThrow(theRole2Check, contextInfoOnError);

            // Undefined is rejected explicitly, before the enum lookup.
            if (theRole2Check == ConfigInventoryMachineRole.Undefined)
            {
                // Role entspricht nicht den Anforderungen
                CdbErrorRoleNotAllowedInContext theError = new CdbErrorRoleNotAllowedInContext(null, theRole2Check.ToString(), contextInfoOnError);
                throw new ConfigException(theError);
            }
            // Prüfung, ob die Rolle einem der bereits definierten exakten Rollen entspricht?
            bool foundRoleFittingCriteria = false;
            // A value passes only when it equals exactly one declared member. ORed role
            // combinations match none and are rejected. The int[] cast requires the enum to be
            // int-based.
            int[] possibleRoles = (int[])Enum.GetValues(typeof(ConfigInventoryMachineRole));
            foreach (int nextPossibleRoleInt in possibleRoles)
            {
                if (nextPossibleRoleInt == (int)theRole2Check)
                {
                    // Two members that share the same value also cause the role to be rejected.
                    if (foundRoleFittingCriteria == true)
                    {
                        // Der Rollen-Wert wurde in der Enum doppelt definiert und somit doppelt erkannt.
                        // Role entspricht nicht den Anforderungen
                        CdbErrorRoleNotAllowedInContext theError = new CdbErrorRoleNotAllowedInContext(null, theRole2Check.ToString(), contextInfoOnError);
                        throw new ConfigException(theError);
                    }
                    foundRoleFittingCriteria = true;
                }
            }
            if (foundRoleFittingCriteria == false)
            {
                // Role entspricht nicht den Anforderungen
                CdbErrorRoleNotAllowedInContext theError = new CdbErrorRoleNotAllowedInContext(null, theRole2Check.ToString(), contextInfoOnError);
                throw new ConfigException(theError);
            }
        }

        private static string UniqueRoleToString(ConfigInventoryMachineRole role)
        {
            // soll in einem Kontext vorkommen, wo immer added eine eindeutige Rollen-Angabe erwartet wird.
            EnsureRoleIsNotCombinedAndThrow(role, "Es wird eine eindeutige Rollenangabe benötigt.");
            return role.ToString();
        }

        internal static bool CheckIsInRoleForTest(ConfigInventoryMachineRole theRole2Check, ConfigInventoryMachineRole theRole2beCheckedFor)
        {
            return IsInRole(theRole2Check, theRole2beCheckedFor);
        }

        private static bool IsInRole(ConfigInventoryMachineRole theRole2Check, ConfigInventoryMachineRole theRole2beCheckedFor)
        {
            // Irgendeine matches every machine, including one with no roles, and skips all checks.
            if (theRole2beCheckedFor == ConfigInventoryMachineRole.Irgendeine)
            {
                return true;
            }
            // if FALSE: Im StdQuery sind Bits angegeben, sind doppelt angegeben
            EnsureRoleHasNoStdQueryPartAndThrow(theRole2Check, "IsInRole");

            // Query bits in the filter are expanded to masks, and any shared bit counts as a
            // match. For example, a stored role of 0x00000100 with Std_AllOnlyservers gives the
            // mask 0x00FFFF00, so the result is true. A stored role that carries query bits throws
            // instead.
            uint hRoleToESelfMask = GenericQueryToGenericMask(theRole2beCheckedFor);
            uint hRoleToBeChecked = (uint)theRole2Check;
            uint hRoleToBeChecked2 = hRoleToBeChecked & hRoleToESelfMask;   // zeigt nun ggf. Schnittmenge
            if (hRoleToBeChecked2 != 0)
            {
                return true;
            }
            return false;
        }

#region constructor
        public ConfigInventoryMachineConfigurationGeneral(string machineName, IConfigKey baseKey)
        {
            MachineName = machineName;
            BaseKey = baseKey;
        }
#endregion

#region methods

        /// <summary>
        /// The configuration key, that points to the base data collection for that machine in the inventory.
        /// </summary>
        public IConfigKey BaseKey { get; private set; }

        public bool AreEqual(ConfigInventoryMachineConfigurationGeneral theOther)
        {
            if (theOther == null) { return false; }

            // Both machines must either have or lack a Roles entry. Otherwise a missing entry,
            // which reads as 0, would equal an explicit 0.
            bool hOneRoleExists = this.BaseKey.ExistsEntry(CoInGenConsts.entryNameRoles);
            bool hOtherRoleExists = theOther.BaseKey.ExistsEntry(CoInGenConsts.entryNameRoles);
            if (hOneRoleExists != hOtherRoleExists)
            {
                return false;
            }
            if (this.Roles != theOther.Roles)
            {
                return false;
            }
            IConfigKey hRootParameterKeyThis = this.GetCustomParametersRootKey();
            IConfigKey hRootParameterKeyOther = theOther.GetCustomParametersRootKey();
            // Only roles and the Parameters tree are compared. The machine name, timestamps and
            // MachineParameters do not affect the result.
            return CompareParameterConfigKeyTree(hRootParameterKeyThis, hRootParameterKeyOther);
        }

        private static bool CompareParameterConfigKeyTree(IConfigKey theOneKey, IConfigKey theOtherKey)
        {
            // ExistsKey(null) tests the key itself. Two missing trees count as equal.
            bool hOneExists = theOneKey.ExistsKey(null);
            bool hOtherExists = theOtherKey.ExistsKey(null);
            if (hOneExists != hOtherExists) { return false; }
            if (!hOneExists) { return true; }
            if (!object.Equals(theOneKey.Value, theOtherKey.Value)) { return false; }

            IConfigEntry[] hOneEntries = theOneKey.GetEntries();
            IConfigEntry[] hOtherEntries = theOtherKey.GetEntries();
            // Counts are compared first, so finding every name of one side on the other proves
            // that both sides hold the same set.
            if (hOneEntries.Length != hOtherEntries.Length) { return false; }
            IConfigKey[] hOneSubKeys = theOneKey.GetKeys();
            IConfigKey[] hOtherSubKeys = theOtherKey.GetKeys();
            if (hOneSubKeys.Length != hOtherSubKeys.Length) { return false; }

            foreach (IConfigEntry hOneEntryIter in hOneEntries)
            {
                if (!theOtherKey.ExistsEntry(hOneEntryIter.Name))
                { return false; }
                IConfigEntry hOtherEntryIter = theOtherKey.GetEntry(hOneEntryIter.Name);
                if (!(hOneEntryIter.Equals(hOtherEntryIter)))
                { return false; }
            }

            foreach (IConfigKey hOneSubkeyIter in hOneSubKeys)
            {
                if (!theOtherKey.ExistsKey(hOneSubkeyIter.Name))
                { return false; }
                IConfigKey hOtherSubkeyIter = theOtherKey.GetKey(hOneSubkeyIter.Name);
                bool hIsEqual = CompareParameterConfigKeyTree(hOneSubkeyIter, hOtherSubkeyIter);
                if (!hIsEqual)
                { return false; }
            }

            return true;
        }

        /// <summary>
        /// The role assigned for that machine.
        /// </summary>
        /// 
        /// @see @ref chap_cdb_usage_cod_roles
        /// @see Torderel.ConfigDB.CentralConfiguration.ConfigInventoryMachineRole
        /// 
        public ConfigInventoryMachineRole Roles
        {
            get
            {
                uint roleUInt = 0;
                if (this.BaseKey.ExistsEntry(CoInGenConsts.entryNameRoles))
                {
                    // The entry value is unboxed directly to uint, which only works because the
                    // setter stores a uint.
                    roleUInt = (uint)this.BaseKey.GetEntry(CoInGenConsts.entryNameRoles).Value;
                }
                return (ConfigInventoryMachineRole)roleUInt;
            }
            set
            {
                uint hVal = (uint)value;
                // The role is stored as a uint, not as text.
                BaseKey.GetEntry(CoInGenConsts.entryNameRoles).Value = hVal;
            }
        }

        public bool IsInRole(ConfigInventoryMachineRole role2Check)
        {
            ConfigInventoryMachineRole hCurr2Check = this.Roles;
            return IsInRole(hCurr2Check, role2Check);
        }

        public void LastModifiedSetRaw(DateTime dt)
        {
            // exakte Angabe der DateTime
            string hDtStr = dt.DvToStorableString(true);
            this.BaseKey.GetEntry(CoInGenConsts.entryNameLastModified).Value = hDtStr;
        }

        public DateTime LastModifiedGetRaw()
        {
            object hDtStr;
            // When no value is stored, the default DateTime is returned instead of throwing.
            if (this.BaseKey.GetEntry(CoInGenConsts.entryNameLastModified).TryGetValue(out hDtStr))
            {
                string hStr = (string)hDtStr;
                return hStr.DvToExactDateTime(true);
            }
            return new DateTime();
        }

        public void LastPublishedSetRaw(DateTime dt)
        {
            // exakte Angabe der DateTime
            string hDtStr = dt.DvToStorableString(true);
            this.BaseKey.GetEntry(CoInGenConsts.entryNameLastPublished).Value = hDtStr;
        }

        public DateTime LastPublishedGetRaw()
        {
            object hDtStr;
            if (this.BaseKey.GetEntry(CoInGenConsts.entryNameLastPublished).TryGetValue(out hDtStr))
            {
                string hStr = (string)hDtStr;
                return hStr.DvToExactDateTime(true);
            }
            return new DateTime();
        }


        /// <summary>
        /// Name of the machine in the domain.
        /// </summary>
        public string MachineName { get; private set; }

        public void RemoveFromConfigDB()
        {
            // An empty name makes the removal target the machine's own key.
            this.BaseKey.RemoveKey("");
        }

        public IConfigKey GetCustomParametersRootKey()
        {
            return this.BaseKey.GetKey(CoInGenConsts.subKeyNameCustomParameters);
        }

        public IConfigKey GetMachineCustomParametersRootKey()
        {
            return this.BaseKey.GetKey(CoInGenConsts.subKeyNameMachineCustomParameters);
        }

        public IConfigKey GetCustomParametersRaw(ConfigInventoryMachineRole targetRole)
        {
            // Only a single exact role is accepted, and anything else throws ConfigException. The
            // subkey is named after the enum member's name.
            string hRole = UniqueRoleToString(targetRole);
            return GetCustomParametersRootKey().GetKey(hRole);
        }

        public IConfigKey GetCustomParametersRaw()
        {
            return this.GetMachineCustomParametersRootKey();
        }

#region Installation Data Environment

        public string InstallDataEnvId
        {
            get
            {
                if (this.BaseKey.ExistsEntry(CoInGenConsts.entryNameInstDu) == true)
                {
                    return this.BaseKey.GetEntry(CoInGenConsts.entryNameInstDu).Value as string;
                }
                return null;
            }
            set
            {
                // The key value is written first when the machine key does not exist yet, and only
                // then the entry.
                if (this.BaseKey.ExistsKey("") == false)
                {
                    this.BaseKey.Value = null;
                }
                this.BaseKey.GetEntry(CoInGenConsts.entryNameInstDu).Value = value;
            }
        }

        #endregion InstallationDataEnvironment
        #endregion methods
    }
}
