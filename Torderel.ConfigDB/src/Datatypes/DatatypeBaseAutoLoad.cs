using Torderel.ConfigDB.ErrorHandling;
using System;
using System.Text;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Implementation of datatype-like class for Registry handling.
    /// Subclasses <b>DatatypeBaseAutoLoad</b> will automatically load and store
    /// the value of the database by accessing the ISupportAutoLoadDatatypes-Sender
    /// with the specified keyname.
    /// </summary>
    internal abstract class DatatypeBaseAutoLoad : DatatypeBaseCdbBinded
    {
        /// <summary>
        /// A null raw value means nothing is cached. An empty string counts as cached.
        /// </summary>
        private string valueRaw = null;
        private bool isValid = false;

        #region ctor
        protected DatatypeBaseAutoLoad()
        {}

        public DatatypeBaseAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object propertyParam)
            : base(sender, relativeKeyPath, entryName, propertyParam)
        {
        }
        #endregion

        #region helper methods

        protected override bool InternalIsCached()
        {
            if (valueRaw == null)
            {
                return false;
            }

            return true;
        }

        protected override bool InternalIsValid()
        {
            return isValid;
        }

        /// <summary>
        /// Clears the Object by setting the internal ValueRaw to null!
        /// </summary>
        public override void Clear()
        {
            // Subclasses drop their parsed form in InternalClearMembers, so a cached parse never
            // outlives the raw value it came from.
            base.Clear();

            isValid = false;
            valueRaw = null;

            InternalClearMembers();
        }

        /// <summary>
        /// Unvalidated VALUE. This key will always contain the original as-STRING value of the database.
        /// </summary>
        public string ValueUnvalidated
        {
            get
            {
                return valueRaw;
            }
            set
            {
                // Setting the raw value discards validity and any parsed form. The new text is
                // validated again on next access.
                Clear();
                valueRaw = value;
            }
        }

        protected override void InternalLoad(bool bIgnoreErrors)
        {
            // A null from the database leaves the value uncached. Any other object is stored
            // through ToString.
            object value = GetValueGenericAsObject(bIgnoreErrors);
            if (value != null)
            {
                valueRaw = value.ToString();
            }
        }

        // dummy-method hooking into the process of saving
        protected virtual void InternalPreSave(ref string valueToWrite)
        {
        }

        /// <summary>
        /// Order of steps: read the validated value, let the subclass rewrite it in
        /// InternalPreSave, then let the sender adjust it, then write. Reading ValueValidated
        /// throws if the value is not cached.
        /// </summary>
        protected override void InternalSave(bool bExceptionAsError, out IConfigDBError outConfigError)
        {
            ISupportAutoLoadDatatypes sender = (ISupportAutoLoadDatatypes) CtorSender;
            string value2Write = this.ValueValidated;
            InternalPreSave(ref value2Write);

            sender.PreSave(this, CtorPropertyParam, ref value2Write);

            Write(value2Write, bExceptionAsError, out outConfigError);
        }

        #endregion
        #region Abstracts

        /// <summary>
        /// get the validated value (as string!).
        /// </summary>
        public abstract string ValueValidated
        {
            get;
            set;
        }

        protected void SetValid(bool bValidNewState)
        {
            using (ConfigLog.StartMethodTracing(this, bValidNewState))
            {
                isValid = bValidNewState;
            }
        }
        #endregion

        /// <summary>
        /// Creates a human readable string
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(100);

            sb.Append("Cached:");
            sb.Append(this.Cached);
            sb.Append(" / Valid:");
            sb.Append(this.Valid);

            // The label shows whether the validated or the raw value follows.
            sb.Append((Valid?" / ValidValue:":" / UnValidValue:"));

            string value = null;
            if (Valid)
            {
                value = ValueValidated;
            }
            else
            {
                value = ValueUnvalidated;
            }

            if (value == null)
            {
                sb.Append("<null>");
            }
            else if (value.Length == 0)
            {
                // "<leer>" marks an empty string, so it can be told apart from null in the output.
                sb.Append("<leer>");
            }
            else
            {
                sb.AppendFormat("'{0}'", value);
            }

            return sb.ToString();
        }
    }
}
