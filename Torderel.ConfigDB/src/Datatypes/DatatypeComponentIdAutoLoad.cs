using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Component id loaded from the database. It is parsed lazily into a DatatypeComponentId.
    /// </summary>
    internal class DatatypeComponentIdAutoLoad : DatatypeBaseAutoLoad
    {
        private DatatypeComponentId m_ComponentId = null;

        public DatatypeComponentIdAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object PropertyParam)
            : base(sender, relativeKeyPath, entryName, PropertyParam)
        {
        }

        /// <summary>Callers that hold the owner as object and pass no property parameter.</summary>
        public DatatypeComponentIdAutoLoad(object sender, string relativeKeyPath, string entryName)
            : this((ISupportAutoLoadDatatypes)sender, relativeKeyPath, entryName, null)
        {
        }

        public override string ValueValidated
        {
            get
            {
                if (!Cached)
                {
                    CdbErrorGeneralError error = new CdbErrorGeneralError(this, "DatatypeComponentIdAutoLoad: Invalid state");
                    throw new ConfigException(error);
                }

                return GetComponentId().Value;
            }
            set
            {
                // This setter also clears the previous parse, through the clear inside
                // ValueUnvalidated, before validating again.
                ValueUnvalidated = value;
                SetAndValidate(value);
            }
        }

        protected override void InternalClearMembers()
        {
            m_ComponentId = null;
            SetValid(false);
        }

        private void SetAndValidate(string sCompId2Set)
        {
            // The old id is dropped and the object marked invalid first, so a constructor that
            // throws leaves no stale id behind.
            m_ComponentId = null;
            SetValid(false);
            m_ComponentId = new DatatypeComponentId(sCompId2Set);
            SetValid(true);
        }

        public DatatypeComponentId GetComponentId()
        {
            if (!Cached)
            {
                CdbErrorGeneralError error = new CdbErrorGeneralError(this, "DatatypeComponentIdAutoLoad: Invalid state");
                throw new ConfigException(error);
            }

            if (m_ComponentId == null)
            {
                SetAndValidate(this.ValueUnvalidated);
            }

            return m_ComponentId;
        }
    }
}
