using System;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Base of the validated value types (machine name, language id, version id ...): the
    /// constructor stores the text and lets the derived Validate check it; Validate may replace
    /// Value by its normalised form and throws a ConfigException for an invalid text.
    /// </summary>
    internal abstract class DatatypeBase
    {
        /// <summary>For derived types that set their value later (InitDatatypeDirPath).</summary>
        protected DatatypeBase()
        {
        }

        protected DatatypeBase(string value, params object[] args)
        {
            Value = value;
            Validate(value, args);
        }

        /// <summary>The validated (normalised) text.</summary>
        public string Value { get; protected set; }

        protected abstract void Validate(string value, params object[] args);

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            return string.Equals(Value, ((DatatypeBase)obj).Value, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
