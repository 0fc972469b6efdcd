using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Marked serializable so the exception can cross application boundaries; subclasses adding
    /// fields must also serialize them.
    /// </summary>
    [Serializable]
    public class DrawingException : FrameworkException
    {
        public DrawingException()
        {
            // Intentionally left empty
        }

        public DrawingException([NotNull]string message) : base(message)
        {
            // Intentionally left empty
        }

        /// <summary>
        /// Required for [Serializable] to round-trip: the runtime invokes this constructor when
        /// deserializing, and the base restores its own state from info.
        /// </summary>
        protected DrawingException([NotNull]SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Intentionally left empty
        }

        /// <summary>
        /// Forwards id and priority unchanged to FrameworkException.
        /// </summary>
        public DrawingException([NotNull]string id, [NotNull]string message, ExceptionMessagePriority priority,
                                [NotNull]Exception innerException) : base(id, message, priority, innerException)
                                {
                // Intentionally left empty
        }

        public DrawingException([NotNull]string message, [NotNull]Exception innerException) : base(message, innerException)
        {
            // Intentionally left empty
        }
    }
}
