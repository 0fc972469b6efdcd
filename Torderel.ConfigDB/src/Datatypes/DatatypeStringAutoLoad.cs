using System;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// String value loaded from the database. Its validated form is simply the raw text, with no
    /// further checks.
    /// </summary>
    internal class DatatypeStringAutoLoad : DatatypeBaseAutoLoad
    {
        private string stringAutoLoad = null;

        public DatatypeStringAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam) : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }

        /// <summary>Callers that hold the owner as object and pass no property parameter.</summary>
        public DatatypeStringAutoLoad(object sender, string relativeKeyPath, string entryName)
            : this((ISupportAutoLoadDatatypes)sender, relativeKeyPath, entryName, null)
        {
        }

        protected override void InternalClearMembers()
        {
            stringAutoLoad = null;
        }

        public override string ValueValidated
        {
            get
            {
                // The value must have been loaded or set before it is read. Otherwise
                // InvalidOperationException is thrown.
                if (!Cached)
                {
                    throw new InvalidOperationException("DatatypeStringAutoLoad: Invalid state");
                }

                string retVal = GetAutoLoadString();

                return retVal;
            }
            set
            {
                // Clear, and the clear inside ValueUnvalidated, reset the cached string before the
                // new raw value is stored.
                Clear();
                ValueUnvalidated = value;
                ValidateAndSetInternal(value);
            }
        }

        private void ValidateAndSetInternal(string stringAutoLoad)
        {
            using (IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing(this))
            {
                // Validity is set to false first, so an exception thrown in between leaves the
                // object marked invalid.
                SetValid(false);
                this.stringAutoLoad = stringAutoLoad;
                SetValid(true);
                ConfigLog.TraceParam(methodTrace, "Validate succeeded", this.stringAutoLoad);
            }
        }

        public string GetAutoLoadString()
        {
            if (!Cached)
            {
                throw new InvalidOperationException("DatatypeStringAutoLoad: Invalid state");
            }

            // Validation is lazy: the raw string is copied into the cached field on first access
            // after a load.
            if (stringAutoLoad == null)
            {
                ValidateAndSetInternal(ValueUnvalidated);
            }

            return stringAutoLoad;
        }
    }
}
