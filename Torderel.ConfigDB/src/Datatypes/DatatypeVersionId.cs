using System;
using System.Globalization;
using Torderel.ConfigDB.ErrorHandling.CdbErrorDTVersion;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Represents the "VersionId" like "1.05" etc.
    /// </summary>
    internal class DatatypeVersionId : DatatypeBase
    {
        /// <summary>
        /// A version id is two digit groups of 1 to 2 characters each, separated by a dot.
        /// </summary>
        private const int VersionIdLeftOrRightPartMinLength = 1;
        private const int VersionIdLeftOrRightPartMaxLength = 2;
        /// <summary>
        /// The minimum length is 3, as in "1.0".
        /// </summary>
        private const int VersionIdMinLength = VersionIdLeftOrRightPartMinLength + 2;
        /// <summary>
        /// The maximum length is 5, as in "12.34".
        /// </summary>
        private const int VersionIdMaxLength = VersionIdLeftOrRightPartMaxLength + 3;
        private char mustCharacter = '.';

        /// <summary>
        /// Initializes a new instance of the <see cref="DatatypeVersionId"/> class.
        /// </summary>
        /// <param name="pVersionId">The p version id.</param>
        public DatatypeVersionId(string pVersionId) : base(pVersionId)
        {
            using (ConfigLog.StartMethodTracing(null, pVersionId))
            {
            }
        }

        /// <summary>
        /// Performs a deep copy of the object itself.
        /// </summary>
        /// <returns>returns a deep copy of the DatatypeVersionId</returns>
        public DatatypeVersionId Clone()
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                var retVal = new DatatypeVersionId(Value);
                ConfigLog.SetMethodReturnValue(methodTrace, retVal);
                return retVal;
            }
        }

        #region Implement Object methods

        /// <summary>
        /// Tests whether the specified compareObject object is of the DatatypeVersionId type 
        /// and equals the value of this instance.
        /// Return value is true if the compareObject parameter is of the DatatypeVersionId type and its
        /// m_Value field equals the value of this instance; otherwise, false.
        /// </summary>
        /// <param name="compareObject">
        /// The object to compare to this instance
        /// </param>
        /// <returns>
        /// true if compareObject is a DatatypeVersionId and has the same value as this instance; otherwise, false.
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
                    retVal = Value.Equals(((DatatypeVersionId) compareObject).Value);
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
        /// Validates the given string against the datatype.
        /// </summary>
        /// <param name="pVersionId">version id</param>
        /// <param name="args">Additional validation arguments</param>
        protected override void Validate(string pVersionId, params object[] args)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                if (pVersionId != null)
                {
                    // The total length is checked first, to reject long strings quickly. The split
                    // below enforces the exact form.
                    if (pVersionId.Length >= VersionIdMinLength && pVersionId.Length <= VersionIdMaxLength)
                    {
                        string[] splitted = null;
                        // Exactly one dot is required. "1.2.3" yields three parts and fails, and
                        // ".5" yields an empty part and fails on the part length.
                        splitted = pVersionId.Split(mustCharacter);
                        if (splitted.Length == 2)
                        {
                            foreach (string item in splitted)
                            {
                                if (item.Length >= VersionIdLeftOrRightPartMinLength &&
                                    item.Length <= VersionIdLeftOrRightPartMaxLength)
                                {
                                    foreach (char c in item)
                                    {
                                        // char.IsDigit also accepts Unicode decimal digits from
                                        // other scripts, not only ASCII 0-9.
                                        if (!char.IsDigit(c))
                                        {
                                            var error = new CdbErrorDTVersionIdWrongCharacter(this, pVersionId);
                                            var exception = new ConfigException(error);
                                            ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                                            throw exception;
                                        }
                                    }
                                }
                                else
                                {
                                    var error = new CdbErrorDTVersionIdWrongForm(this, pVersionId);
                                    var exception = new ConfigException(error);
                                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                                    throw exception;
                                }
                            }
                        }
                        else
                        {
                            var error = new CdbErrorDTVersionIdWrongForm(this, pVersionId);
                            var exception = new ConfigException(error);
                            ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                            throw exception;
                        }
                    }
                    else
                    {
                        // The error reports the actual length, formatted with the invariant
                        // culture.
                        var error = new CdbErrorDTVersionIdWrongLength(this, pVersionId, pVersionId.Length.ToString(CultureInfo.InvariantCulture));
                        var exception = new ConfigException(error);
                        ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                        throw exception;
                    }
                }
                else
                {
                    // A null id is reported with the text "null" as its length.
                    var error = new CdbErrorDTVersionIdWrongLength(this, pVersionId, "null");
                    var exception = new ConfigException(error);
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, exception);
                    throw exception;
                }
            }
        }
    }
}
