using System;
using Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// A component, product or package id: one letter followed by seven digits, e.g. "B0001502".
    /// The letter is stored upper case.
    /// </summary>
    internal class DatatypeComponentId : DatatypeBase
    {
        public const int ComponentIdLength = 8;

        public DatatypeComponentId(string componentId)
            : base(componentId)
        {
        }

        /// <summary>Null when the text is a valid id; else the error that says why not.</summary>
        public static Error.IConfigDBError TryValidateComponentId(string componentId)
        {
            return IsValid(componentId) ? null : new CdbErrorExcComponentIdWrongCharacter(null, componentId);
        }

        private static bool IsValid(string componentId)
        {
            bool valid = componentId != null && componentId.Length == ComponentIdLength && char.IsLetter(componentId[0]);
            for (int i = 1; valid && i < componentId.Length; i++)
            {
                valid = componentId[i] >= '0' && componentId[i] <= '9';
            }

            return valid;
        }

        protected override void Validate(string componentId, params object[] args)
        {
            if (!IsValid(componentId))
            {
                throw new ConfigException(new CdbErrorExcComponentIdWrongCharacter(this, componentId));
            }

            Value = componentId.ToUpperInvariant();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DatatypeComponentId;
            return other != null && string.Equals(Value, other.Value, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return Value.ToUpperInvariant().GetHashCode();
        }
    }
}
