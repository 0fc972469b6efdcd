using System;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Expand data types by regular expression patterns.
    /// </summary>
    internal class DatatypeRegExAutoLoad : DatatypeBaseAutoLoad
    {
        private DatatypeRegEx m_regExDataType;
        readonly string m_regExPattern;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sender">the IConfigCachControl object to use as a logical host (has the same role that CCM has for HKLM datatypes).</param>
        /// <param name="relativeKeyPath">the relative key path including the hive (HKLM or HKU)</param>
        /// <param name="entryName">the name of the entry to read/write</param>
        /// <param name="propertyParam">the custom property, can be 0</param>
        /// <param name="regExPattern">the pattern to validate the value against</param>
        public DatatypeRegExAutoLoad(ISupportAutoLoadDatatypes sender,
                                     string relativeKeyPath,
                                     string entryName,
                                     object propertyParam,
                                     string regExPattern) :
                                        base(sender, relativeKeyPath, entryName, propertyParam)
        {
            m_regExPattern = regExPattern;
        }

        /// <summary>Callers that hold the owner as object; it must support auto-load datatypes.</summary>
        public DatatypeRegExAutoLoad(object sender, string relativeKeyPath, string entryName, object propertyParam, string regExPattern)
            : this((ISupportAutoLoadDatatypes)sender, relativeKeyPath, entryName, propertyParam, regExPattern)
        {
        }

        /// <summary>
        /// Returns validated value.
        /// </summary>
        /// <exception cref="ConfigException"></exception>
        public override string ValueValidated
        {
            get
            {
                // Reading is only allowed once the value has been loaded; GetRegEx repeats this
                // check.
                if (!this.Cached)
                {
                    throw new InvalidOperationException("DatatypeRegExAutoLoad: Invalid state");
                }
                return this.GetRegEx().Value;
            }

            set
            {
                // Clearing first drops the old regex object, so a failed validation below leaves
                // no stale match behind.
                this.Clear();
                this.ValueUnvalidated = value;
                // Throws on a mismatch, so an invalid assignment leaves the value stored but not
                // marked valid.
                this.ValidateAndSetInternal(value, true);
            }
        }
        /// <summary>
        /// Clears members. This method is invoked from an implementation of the template pattern.
        /// </summary>
        protected override void InternalClearMembers()
        {
            // Resetting validity with the object keeps the two in step; a later read rebuilds
            // both.
            m_regExDataType = null;
            this.SetValid(false);
        }

        /// <summary>
        /// Returns the DatatypeRegEx object. Throws when the value is not cached.
        /// </summary>
        /// <exception cref="ConfigException"></exception>
        public DatatypeRegEx GetRegEx()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                if (!Cached)
                {
                    throw new InvalidOperationException("DatatyperegExAutoLoad: Invalid state");
                }

                // Built lazily from the loaded raw value, so the first access after a load or
                // clear pays for validation and may throw.
                if (m_regExDataType == null)
                {
                    this.ValidateAndSetInternal(ValueUnvalidated, true);
                }

                return m_regExDataType;
            }
        }

        /// <summary>
        /// Validates value and sets this value to the related regular expression datatype.
        /// </summary>
        /// <exception cref="ConfigException"></exception>
        private void ValidateAndSetInternal(string inputValue, bool throwOnError)
        {
            using (ConfigLog.StartMethodTracing(this, inputValue, throwOnError))
            {
                // Validity is reset before the attempt, so any exception or mismatch leaves the
                // value invalid.
                this.SetValid(false);
                if (throwOnError)
                {
                    m_regExDataType = new DatatypeRegEx(inputValue, m_regExPattern);
                    this.SetValid(true);
                }
                else
                {
                    // The non-throwing path checks the pattern first, so an invalid value just
                    // stays invalid without an exception.
                    if (DatatypeRegEx.ValueMatchesPattern(m_regExPattern, inputValue))
                    {
                        m_regExDataType = new DatatypeRegEx(inputValue, m_regExPattern);
                        this.SetValid(true);
                    }
                }
            }
        }

        /// <summary>
        /// Validate before returning.
        /// </summary>
        protected override bool InternalIsValid()
        {
            // An already valid value skips revalidation.
            if (base.InternalIsValid())
            {
                return true;
            }

            // Only here validation must not throw, because this answers a validity query.
            ValidateAndSetInternal(ValueUnvalidated, false);
            return base.InternalIsValid();
        }
    }
}
