using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using Torderel.Framework.Utility;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// This exception is thrown when the value of some data is considered incorrect or
    /// unusable - if it is null, outside the permitted range, not unique, erroneous in
    /// its composition, or for other reasons off par.
    /// <para>(From original interface documentation)</para>
    /// </summary>
    [Serializable]
    public class ValueException : Exception
    {
        public ValueException()
        {
        }

        public ValueException(string message) : base(message)
        {
        }

        public ValueException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ValueException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }


    /// <summary>
    /// This exception is thrown if the value of some data must not be null.
    /// </summary>
    [Serializable]
    public class ValueNullException : ValueException
    {
        public ValueNullException() : base("The value is null.") { }

        /// <summary>
        /// For example valueName "id" gives "The value 'id' is null."
        /// </summary>
        public ValueNullException([NotNull] string valueName) : base("The value '{0}' is null.".WithIC(valueName)) { }

        protected ValueNullException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
