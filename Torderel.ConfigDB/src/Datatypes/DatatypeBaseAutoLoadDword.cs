using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// DataType for Registry or Filesystem DWORD values. The get and set methods must be implemented in the child class.
    /// </summary>
    internal abstract class DatatypeBaseAutoLoadDword : DatatypeBaseCdbBinded
    {

        /// <summary>
        /// Null means nothing is loaded; InternalIsCached reports exactly whether this has a value.
        /// </summary>
        private uint? valueRaw;
        private bool isValid;

        public abstract uint ValueValidated { get; set; }

        protected DatatypeBaseAutoLoadDword(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam) : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }

        protected override bool InternalIsCached()
        {
            if (!valueRaw.HasValue)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        protected override bool InternalIsValid()
        {
            return isValid;
        }

        public override void Clear()
        {
            // The base state is cleared first, then the own members, then the derived hook
            // InternalClearMembers.
            base.Clear();
            isValid = false;
            valueRaw = null;
            InternalClearMembers();
        }

        public uint? ValueUnvalidated
        {
            get => valueRaw;
            set
            {
                // Setting a raw value clears everything first, so validity drops to false and
                // derived caches reset. Assigning null leaves the instance uncached.
                Clear();
                valueRaw = value;
            }
        }


        protected override void InternalLoad(bool bIgnoreErrors)
        {
            object tempObject = GetValueGenericAsObject(bIgnoreErrors);
            if (tempObject != null)
            {
                // Convert.ToUInt32 throws OverflowException for negative values or values above
                // uint.MaxValue. When the load returns null, valueRaw is left as it was.
                valueRaw = Convert.ToUInt32(tempObject, CultureInfo.InvariantCulture);
            }
        }
        protected virtual void InternalPreSave(ref string valueToWrite) { }

        protected override void InternalSave(bool bExceptionAsError, out Error.IConfigDBError outConfigError)
        {
            // What gets written is decided by the derived ValueValidated getter.
            uint valueToWrite = ValueValidated;
            Write(valueToWrite, bExceptionAsError, out outConfigError);
        }

        protected void SetValid(bool bValidNewState)
        {
            isValid = bValidNewState;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append("Cached:");
            sb.Append(Cached);
            sb.Append(" / Valid:");
            sb.Append(Valid);
            sb.Append(Valid ? " / ValidValue:" : " / UnValidValue:");
            uint? thisValue;
            // Reading ValueValidated here runs the derived getter, so ToString can reach derived
            // logic when Valid is true.
            if (Valid)
            {
                thisValue = ValueValidated;
            }
            else
            {
                thisValue = ValueUnvalidated;
            }
            if (!thisValue.HasValue)
            {
                sb.Append("<null>");
            }
            else
            {
                sb.AppendFormat("'{0}'", thisValue);
            }
            return sb.ToString();
        }
    }
}
