using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Raised when tokens cannot be resolved or a context does not fit the given provider.
    /// </summary>
    [Serializable]
    public class TokenReplacerException : FrameworkException
    {
        public TokenReplacerException()
        { }

        public TokenReplacerException(string message)
            :
                base(message)
        { }

        public TokenReplacerException(string message, Exception innerException)
            :
                base(message, innerException)
        { }

        /// <summary>
        /// Needed so the exception survives serialization across boundaries.
        /// </summary>
        protected TokenReplacerException([NotNull]SerializationInfo serializationInfo, StreamingContext context)
            :
                base(serializationInfo, context)
        { }
    }
}
