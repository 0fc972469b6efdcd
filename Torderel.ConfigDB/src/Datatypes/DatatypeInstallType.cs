using System;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// the IDatatype for registry-value 'InstallType' in the current registry-version.
    /// </summary>
    internal class DatatypeInstallType : DatatypeBase
    {
        /// <summary>
        /// key-names in registry
        /// </summary>
        protected static class DtItConsts
        {
            /// <summary>
            /// value in registry for Workstation-installation
            /// </summary>
            public const string InstallKind_EntryValueWorkstation = "WORKSTATION";
            /// <summary>
            /// value in registry for Server-installation
            /// </summary>
            public const string InstallKind_EntryValueServer = "SERVER";
            /// <summary>
            /// value in the registry for Standalone installation
            /// </summary>
            public const string InstallKind_EntryValueStandalone = "STANDALONE";
        }

        /// <summary>
        /// Returns the ConfigInstallType
        /// </summary>
        private ConfigInstallType m_InstallType;

        /// <summary>
        /// The parsed kind of installation. It is set either by the enum constructor or by
        /// Validate.
        /// </summary>
        public ConfigInstallType InstallType
        {
            get
            {
                return this.m_InstallType;
            }
        }

        /// <summary>
        /// Constructform ConfigInstallType
        /// </summary>
        public DatatypeInstallType(ConfigInstallType cit)
        {
            using (ConfigLog.StartMethodTracing(null, cit))
            {
                // None is not an installation kind that can be stored, so it is rejected at
                // construction.
                if (cit == ConfigInstallType.None)
                {
                    CdbErrorGeneralError error = new CdbErrorGeneralError(null, "DTInstallType Illegal type: ConfigInstallType.None");
                    throw new ConfigException(error);
                }
                this.m_InstallType = cit;
            }
        }

        /// <summary>
        /// Constructform InstallName
        /// </summary>
        /// <param name="pInstallType"></param>
        public DatatypeInstallType(string pInstallType) : base(pInstallType)
        {
            using (ConfigLog.StartMethodTracing(null, pInstallType))
            {
                // The value is set again in upper case, so the stored text matches the constants
                // exactly, e.g. "server" becomes "SERVER". Validate ignores case, so either form
                // is accepted.
                Value = pInstallType.ToUpperInvariant();
            }
        }

        #region Implement Object methods

        /// <summary>
        /// Tests whether the specified compareObject object is of the DatatypeInstallType type
        /// and equals the value of this instance.
        /// Return value is true if the compareObject parameter is of the DatatypeInstallType type and its
        /// m_Value field equals the value of this instance; otherwise, false.
        /// </summary>
        /// <param name="compareObject">
        /// The object to compare to this instance
        /// </param>
        /// <returns>
        /// true if compareObject is a DatatypeInstallType and has the same value as this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object compareObject)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                bool retVal;
                if (compareObject == null || GetType() != compareObject.GetType())
                {
                    retVal = false;
                }
                else
                {
                    retVal = Value.Equals(((DatatypeInstallType) compareObject).Value);
                }

                ConfigLog.SetMethodReturnValue(methodTrace, retVal);
                return retVal;
            }
        }

        /// <summary>
        /// Gets a hash code for this instance.
        /// </summary>
        /// <returns>m_Value.GetHashCode()</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Maps the text to ConfigInstallType, ignoring case. Any other text, including the empty
        /// string, throws ConfigException. A null value throws NullReferenceException.
        /// </summary>
        protected override void Validate(string sInstKind, params object[] args)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                if (sInstKind.Equals(DtItConsts.InstallKind_EntryValueStandalone, StringComparison.OrdinalIgnoreCase))
                {
                    m_InstallType = ConfigInstallType.Standalone;
                    return;
                }
                if (sInstKind.Equals(DtItConsts.InstallKind_EntryValueServer, StringComparison.OrdinalIgnoreCase))
                {
                    m_InstallType = ConfigInstallType.Server;
                    return;
                }
                if (sInstKind.Equals(DtItConsts.InstallKind_EntryValueWorkstation, StringComparison.OrdinalIgnoreCase))
                {
                    m_InstallType = ConfigInstallType.Workstation;
                    return;
                }

                CdbErrorGeneralError error = new CdbErrorGeneralError(null, "DTInstallType Illegal type: " + sInstKind);
                throw new ConfigException(error);
            }
        }

        /// <summary>
        /// because we want to be sure to write no wrong values in the ConfigDB
        /// </summary>
        public string GetConfigDBInstallTypeString()
        {
            return ConvertConfigDBInstallTypeToString(m_InstallType);
        }

        /// <summary>
        /// Only Server, Workstation and Standalone map to a string. None or any other enum value
        /// throws, so only one of the three constants can ever be written.
        /// </summary>
        public static string ConvertConfigDBInstallTypeToString(ConfigInstallType cis)
        {
            string retVal = null;
            switch (cis)
            {
                case ConfigInstallType.Server:
                    retVal = DtItConsts.InstallKind_EntryValueServer;
                    break;
                case ConfigInstallType.Workstation:
                    retVal = DtItConsts.InstallKind_EntryValueWorkstation;
                    break;
                case ConfigInstallType.Standalone:
                    retVal = DtItConsts.InstallKind_EntryValueStandalone;
                    break;
            }

            if (retVal == null)
            {
                CdbErrorGeneralError error = new CdbErrorGeneralError(null, "ConfigInstallType Illegal type: " + cis.ToString());
                throw new ConfigException(error);

            }
            return retVal;
        }
    }
}
