using System;
using System.Xml.Serialization;

namespace Torderel.Framework.Security.Authorization
{
    /// <summary>
    /// Specifies a value for a given Context that must be met so that the policy applies.
    /// </summary>
    [Serializable]
    [XmlSerializerAssembly]
    [XmlRoot(Namespace = AuthorizationConstants.AccessManagementXmlNamespace)]
    [XmlType(AnonymousType = true, Namespace = AuthorizationConstants.AccessManagementXmlNamespace)]
    public class ContextValue
    {
        /// <summary>
        /// The context
        /// </summary>
        [XmlElement(Order = 0)]
        public Context Context { get; set; }

        /// <summary>
        /// The value
        /// </summary>
        [XmlElement(Order = 1)]
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of <see cref="ContextValue"/> and sets the members
        /// to default values.
        /// </summary>
        public ContextValue()
        {
            // The default context is not null, so GetHashCode normally finds a Context to hash.
            Initialize(new Context(), string.Empty);
        }

        /// <summary>
        /// Initialized a new instance of <see cref="ContextValue"/> and sets the
        /// member fields to the given parameters.
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="value">The value</param>
        public ContextValue(Context context, string value)
        {
            Initialize(context, value);
        }

        /// <summary>
        /// Initialized a new instance of <see cref="ContextValue"/> and sets the
        /// member fields to the given parameters.
        /// </summary>
        /// <param name="contextName">Name of the context.</param>
        /// <param name="contextType">Type of the context.</param>
        /// <param name="value">The value</param>
        public ContextValue(string contextName, string contextType, string value)
        {
            Initialize(new Context(contextName, contextType), value);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="contextValue">The context value.</param>
        /// <param name="contextValueToCompare">The context value to compare.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(ContextValue contextValue, ContextValue contextValueToCompare)
        {
            if (ReferenceEquals(contextValue, contextValueToCompare))
            {
                return true;
            }

            // Exactly one null operand is unequal; two nulls were already caught by the reference
            // check.
            if (contextValue is null || contextValueToCompare is null)
            {
                return false;
            }

            return contextValue.Equals(contextValueToCompare);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="contextValue">The context value.</param>
        /// <param name="contextValueToCompare">The context value to compare.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(ContextValue contextValue, ContextValue contextValueToCompare)
        {
            if (ReferenceEquals(contextValue, contextValueToCompare))
            {
                return false;
            }

            if (contextValue is null || contextValueToCompare is null)
            {
                return true;
            }

            return !contextValue.Equals(contextValueToCompare);
        }

        /// <summary>
        /// Determines whether the specified value is equivalent to this instance.
        /// </summary>
        /// <param name="obj">The object</param>
        /// <returns>True if the value is equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            return Equals((ContextValue)obj);
        }

        /// <summary>
        /// Determines whether the specified context value is equivalent to this instance.
        /// </summary>
        /// <param name="other">The other context value</param>
        /// <returns>True if the other context value is equal to this one, false otherwise</returns>
        public bool Equals(ContextValue other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Both the context and the value must match.
            return Equals(this.Context, other.Context) && string.Equals(this.Value, other.Value);
        }

        /// <summary>
        /// Returns a hash code for this value.
        /// </summary>
        /// <returns>A hash code for this value</returns>
        public override int GetHashCode()
        {
            // A null context hashes to 0, but a null Value set through the property throws here.
            return (this.Context == null ? 0 : this.Context.GetHashCode()) ^ this.Value.GetHashCode();
        }

        private void Initialize(Context context, string value)
        {
            // A null context is replaced with an empty one, and whitespace values become empty, so
            // equal hashes follow for both.
            this.Context = context ?? new Context(string.Empty, string.Empty);
            this.Value = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
        }
    }
}
