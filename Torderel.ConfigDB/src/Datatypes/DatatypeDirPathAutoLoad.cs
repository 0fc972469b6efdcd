using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Directory path datatype that is loaded on demand.
    /// </summary>
    internal class DatatypeDirPathAutoLoad : DatatypeBaseAutoLoad
    {
        private DatatypeDirPath m_DirPath;

        /// <summary>
        /// Constructor
        /// </summary>
        public DatatypeDirPathAutoLoad()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sender">the IConfigCachControl object to use as a logical host (has the same role that CCM has for HKLM datatypes)</param>
        /// <param name="relativeKeyPath">the relative key path including the hive (HKLM or HKU)</param>
        /// <param name="entryName">the name of the entry to read/write</param>
        /// <param name="propertyParam">the custom property, can be 0</param>
        public DatatypeDirPathAutoLoad(ISupportAutoLoadDatatypes sender,
                                       string relativeKeyPath,
                                       string entryName,
                                       object propertyParam)
                                        : base(sender, relativeKeyPath, entryName, propertyParam)
        { }

        /// <summary>
        /// This method is called before validating the cached path. It can be overwritten
        /// for later on validating the path against external factors (like access
        /// to the registry).
        /// </summary>
        protected virtual void PreValidateCachedPath()
        { }

        /// <summary>
        /// Returns validated dir path as string. This method validates the cache contents and throws in case of errors.
        /// In the correct order of calling methods for datatypes the return value is not validated a second time.
        /// </summary>
        /// <exception cref="ConfigException"></exception>
        public override string ValueValidated
        {
            get
            {
                // Reading requires a loaded value, unlike the regex variant this raises a
                // ConfigException.
                if (!Cached)
                {
                    ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError c =
                        new CdbErrorGeneralError(this, "DatatypeDirPathAutoLoad: Invalid state");

                    throw new ConfigException(c);
                }
                return GetDirPath().Value;
            }

            set
            {
                this.Clear();
                ValueUnvalidated = value;
                // A path that fails here leaves the raw value stored but not marked valid.
                this.ValidateAndSetInternal(value);

            }
        }

        /// <summary>
        /// Clears members.
        /// </summary>
        protected override void InternalClearMembers()
        {
            // Validity is not reset here, unlike the regex variant; GetDirPath rebuilds the path
            // on next access.
            m_DirPath = null;
        }

        protected override void InternalPreSave(ref string valueToWrite)
        {
            // Saving writes the UNC or mapped form, so m_DirPath must exist before a save.
            valueToWrite = m_DirPath.GetUncOrMap();
        }

        /// <summary>
        /// Returns DatatypeDirPath object. Throws when the value is not cached.
        /// </summary>
        /// <exception cref="Torderel.ConfigDB.ConfigException"/>
        public DatatypeDirPath GetDirPath()
        {
            if (!Cached)
            {
                ErrorHandling.CdbErrorLowLevel.CdbErrorGeneralError c =
                    new CdbErrorGeneralError(this, "DatatypeDirPathAutoLoad: Invalid state");

                throw new ConfigException(c);
            }

            if (m_DirPath == null)
            {
                // Built lazily from the loaded raw value; an invalid path throws here on first
                // access.
                ValidateAndSetInternal(ValueUnvalidated);
            }
            return m_DirPath;
        }

        /// <summary>
        /// Validates path and sets this value to an internal DatatypeDirPath object
        /// </summary>
        /// <exception cref="Torderel.ConfigDB.ConfigException"/>
        private void ValidateAndSetInternal(string path2set)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                // Validity is reset first, so a throwing constructor leaves the value invalid.
                SetValid(false);
                m_DirPath = new DatatypeDirPath(path2set);
                SetValid(true);
            }
        }
    }
}
