using System;
using System.Globalization;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDTKeyname;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Typed value for a key name. It must be 1 to 240 characters long and must not contain a
    /// backslash.
    /// </summary>
    internal class DatatypeKeyName : DatatypeBase
    {
        private const int KeyNameLength = 240;
        /// <summary>
        /// The backslash is forbidden because it separates key levels in a path. A name holding one
        /// would read as nested keys.
        /// </summary>
        private char wrongCharacter = '\\';

        /// <summary>
        /// Initializes a new instance of the <see cref="DatatypeKeyName"/> class.
        /// </summary>
        /// <param name="pKeyName">Name of the p key.</param>
        public DatatypeKeyName(string pKeyName) : base(pKeyName)
        {
            using (ConfigLog.StartMethodTracing(null, pKeyName))
            {
            }
        }

        /// <summary>
        /// Performs a deep copy of the object itself.
        /// </summary>
        /// <returns>returns a deep copy of the DatatypeKeyName</returns>
        public DatatypeKeyName Clone()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                var retVal = new DatatypeKeyName(Value);
                ConfigLog.SetMethodReturnValue(methodTrace, retVal);
                return retVal;
            }
        }

        #region Implement Object methods

        /// <summary>
        /// Tests whether the specified compareObject object is of the DatatypeKeyName type 
        /// and equals the value of this instance.
        /// Return value is true if the compareObject parameter is of the DatatypeKeyName type and its
        /// m_Value field equals the value of this instance; otherwise, false.
        /// </summary>
        /// <param name="compareObject">
        /// The object to compare to this instance
        /// </param>
        /// <returns>
        /// true if compareObject is a DatatypeKeyName and has the same value as this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object compareObject)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                bool retVal = false;
                if (compareObject == null || GetType() != compareObject.GetType())
                {
                    retVal = false;
                }
                else
                {
                    retVal = Value.Equals(((DatatypeKeyName) compareObject).Value);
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
        /// <param name="pKeyName">key name</param>
        /// <param name="args">Additional validation arguments</param>
        protected override void Validate(string pKeyName, params object[] args)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                if (pKeyName != null)
                {
                    // An empty name fails this check and is reported as a wrong length, with the
                    // actual length 0.
                    if (pKeyName.Length > 0 && pKeyName.Length <= KeyNameLength)
                    {
                        // The length test runs first, so the error for a wrong character is only
                        // raised for names of valid length.
                        if (pKeyName.Contains(wrongCharacter.ToString()))
                        {
                            var error = new CdbErrorDTKeynameWrongCharacter(this, pKeyName);
                            var exception = new ConfigException(error);
                            ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                            throw exception;
                        }
                    }
                    else
                    {
                        var error = new CdbErrorDTKeynameWrongLength(this, pKeyName, pKeyName.Length.ToString(CultureInfo.InvariantCulture));
                        var exception = new ConfigException(error);
                        ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                        throw exception;
                    }
                }
                else
                {
                    // A null name is reported as a length error with the text "0", the same as an
                    // empty name.
                    var error = new CdbErrorDTKeynameWrongLength(this, pKeyName, "0");
                    var exception = new ConfigException(error);
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                    throw exception;
                }
            }
        }

        #endregion
    }
}
