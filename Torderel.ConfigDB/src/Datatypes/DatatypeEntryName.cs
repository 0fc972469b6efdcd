using System;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Typed value for the name of a database entry. The value is checked by Validate against a
    /// maximum length of 240 characters.
    /// </summary>
    internal class DatatypeEntryName : DatatypeBase
    {
        private const int EntryNameLength = 240;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatatypeEntryName"/> class.
        /// </summary>
        /// <param name="pEntryName">Name of the p entry.</param>
        public DatatypeEntryName(string pEntryName) : base(pEntryName)
        {
            // The tracing scope only records the call. Validation of pEntryName is done through
            // the base constructor.
            using (ConfigLog.StartMethodTracing(null, pEntryName))
            {
            }
        }

        /// <summary>
        /// Performs a deep copy of the object itself.
        /// </summary>
        /// <returns>returns a deep copy of the DatatypeEntryName</returns>
        public DatatypeEntryName Clone()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                // The copy is built from the current Value, so it passes through Validate again.
                var retVal = new DatatypeEntryName(Value);
                ConfigLog.SetMethodReturnValue(methodTrace, retVal);
                return retVal;
            }
        }

        #region Implement Object methods

        /// <summary>
        /// Tests whether the specified compareObject object is of the DatatypeEntryName type 
        /// and equals the value of this instance.
        /// Return value is true if the compareObject parameter is of the DatatypeEntryName type and its
        /// m_Value field equals the value of this instance; otherwise, false.
        /// </summary>
        /// <param name="compareObject">
        /// The object to compare to this instance
        /// </param>
        /// <returns>
        /// true if compareObject is a DatatypeEntryName and has the same value as this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object compareObject)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                bool retVal;
                // Comparing the exact runtime types keeps a subclass instance from counting as
                // equal to a base instance holding the same text.
                if (compareObject == null || GetType() != compareObject.GetType())
                {
                    retVal = false;
                }
                else
                {
                    // This is an ordinal, case-sensitive string comparison. "Abc" and "ABC" are
                    // different entry names.
                    retVal = Value.Equals(((DatatypeEntryName) compareObject).Value);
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

        #region Overrides of DatatypeBase

        /// <summary>
        /// Validates the given string against the datatype.
        /// </summary>
        /// <param name="pEntryName">DB-entry name</param>
        /// <param name="args">Additional validation arguments</param>
        protected override void Validate(string pEntryName, params object[] args)
        {
            // A null name is rejected. Any length from 0 to 240 is accepted, which includes the
            // empty string.
            using (ConfigLog.StartMethodTracing(this))
            {
                if (pEntryName != null)
                {
                    // Length can never be negative, so only the upper bound of 240 can actually
                    // reject a name.
                    if (pEntryName.Length < 0 || pEntryName.Length > EntryNameLength)
                    {
                        var error = new CdbErrorSrcEntryNameInvalid(this, pEntryName);
                        var exception = new ConfigException(error);
                        ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                        throw exception;
                    }
                }
                else
                {
                    var error = new CdbErrorSrcEntryNameInvalid(this, pEntryName);
                    var exception = new ConfigException(error);
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                    throw exception;
                }
            }
        }

        #endregion
    }
}
