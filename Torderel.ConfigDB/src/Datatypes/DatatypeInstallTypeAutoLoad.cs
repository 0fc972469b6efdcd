using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Install kind read from the "InstallKind" entry under the "InstallType" subkey. It is parsed
    /// lazily into a DatatypeInstallType.
    /// </summary>
    internal class DatatypeInstallTypeAutoLoad : DatatypeBaseAutoLoad
    {
        /// <summary>
        /// key-names in registry
        /// </summary>
        protected static class DtItAlConsts
        {
            /// <summary>
            /// key-name for setup-information
            /// </summary>
            public const string InstallType_SubKeyName = "InstallType";
            public const string InstallKind_EntryName = "InstallKind";
        }

        /// <summary>
        /// Returns the (cached or not cached) ConfigInstallType
        /// </summary>
        private DatatypeInstallType m_InstallType = null;

        public DatatypeInstallTypeAutoLoad()
        {
        }

        public DatatypeInstallTypeAutoLoad(ISupportAutoLoadDatatypes sender, object propertyParam)
            : base(sender, DtItAlConsts.InstallType_SubKeyName, DtItAlConsts.InstallKind_EntryName, propertyParam)
        {
        }

        protected virtual void PreValidateCachedPath()
        {
        }

        public override string ValueValidated
        {
            get
            {
                if (!Cached)
                {
                    CdbErrorGeneralError error = new CdbErrorGeneralError(this, "DatatypeInstallTypeAutoLoad: Invalid state");
                    throw new ConfigException(error);
                }

                // The value returned is the upper-cased text held by the parsed object, not the
                // raw database text.
                return GetInstallType().Value;
            }
            set
            {
                Clear();
                ValueUnvalidated = value;
                ValidateAndSetInternal(value);
            }
        }

        protected override void InternalClearMembers()
        {
            m_InstallType = null;
        }

        public DatatypeInstallType GetInstallType()
        {
            if (!Cached)
            {
                CdbErrorGeneralError error = new CdbErrorGeneralError(this, "DatatypeInstallTypeAutoLoad: Invalid state");
                throw new ConfigException(error);
            }

            if (m_InstallType == null)
            {
                // Parsing happens on first access. Invalid text throws here, and the object stays
                // marked invalid.
                ValidateAndSetInternal(ValueUnvalidated);
            }
            return m_InstallType;
        }

        protected override void InternalPreSave(ref string valueToWrite)
        {
            // Before saving, the value is replaced by the canonical constant for its kind.
            valueToWrite = GetInstallType().GetConfigDBInstallTypeString();
        }

        private void ValidateAndSetInternal(string StringValue2Set)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                SetValid(false);

                // The constructor validates the text. If it throws, the cached parse stays null
                // and the object stays invalid.
                m_InstallType = new DatatypeInstallType(StringValue2Set);

                SetValid(true);
            }
        }

        public void SetInstallType(DatatypeInstallType dtit)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                // The text goes through the enum-to-string mapping, so only canonical values reach
                // the setter.
                this.ValueValidated = dtit.GetConfigDBInstallTypeString();
            }
        }
    }
}
