using System;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut {

    /// <summary>
    /// base-exception for crosscut-stuff
    /// </summary>
    [Serializable]
    public class CrosscutException : FrameworkException {

        /// <summary>
        /// default ctor
        /// </summary>
        public CrosscutException() { }

        /// <summary>
        /// ctor with message
        /// </summary>
        public CrosscutException([NotNull] string message)
            : base(message) { }

        /// <summary>
        /// ctor (serialization/deserialization)
        /// </summary>
        protected CrosscutException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        /// <summary>
        /// ctor with message and innerException
        /// </summary>
        public CrosscutException([NotNull] string message, [NotNull] Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// ctor with id, message, priority, innerException
        /// </summary>
        public CrosscutException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(id, message, priority, innerException) { }

        /// <summary>
        /// ctor with message, priority and innerException
        /// </summary>
        public CrosscutException([NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
                 : base(message, priority, innerException) { }
    }

}
