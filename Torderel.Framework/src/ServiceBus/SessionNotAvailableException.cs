using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;

namespace Torderel.Framework.ServiceBus
{
    [Serializable]
    public class SessionNotAvailableException : ServiceBusException
    {
        /// <summary>
        /// Records the id and name of the thread that constructs the exception. An unnamed thread
        /// leaves the name empty, e.g. "Thread [7-]".
        /// </summary>
        public SessionNotAvailableException()
            : base(String.Format(CultureInfo.InvariantCulture, "Thread [{0}-{1}] not within WCF operation context", Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.Name))
        {
        }

        public SessionNotAvailableException(string message)
            : base(message)
        {
        }

        public SessionNotAvailableException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Same generated thread message as the parameterless constructor, with the cause attached.
        /// </summary>
        public SessionNotAvailableException(Exception innerException)
            : base(String.Format(CultureInfo.InvariantCulture, "Thread [{0}-{1}] not within WCF operation context", Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.Name), innerException)
        {
        }

        protected SessionNotAvailableException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
