namespace Torderel.Framework.Diagnostics
{
  #region AutoDocumentation

  #endregion AutoDocumentation

  #region Using Directives

  using System;
  using System.Runtime.Serialization;

  #endregion Using Directives


    /// <summary>
    /// Error raised by the presentation layer. Every constructor only forwards to
    /// FrameworkException, which holds the id, message, priority and inner exception.
    /// </summary>
    [Serializable]
    public class PresentationFrameworkException : FrameworkException
    {
        public PresentationFrameworkException()
        {
        }

        public PresentationFrameworkException([NotNull] string message)
            : base(message)
        {
        }

        /// <summary>
        /// Lets the serialization runtime rebuild the exception after it crosses a serialization
        /// boundary.
        /// </summary>
        protected PresentationFrameworkException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public PresentationFrameworkException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, innerException)
        {
        }

        public PresentationFrameworkException([NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(message, priority, innerException)
        {
        }

        public PresentationFrameworkException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(id, message, priority, innerException)
        {
        }

        public PresentationFrameworkException([NotNull] string id, [NotNull] string message)
            : base(id, message)
        {
        }

        public PresentationFrameworkException([NotNull] string id, [NotNull] string message, [NotNull] Exception innerException)
            : base(id, message, innerException)
        {
        }
    }
}
