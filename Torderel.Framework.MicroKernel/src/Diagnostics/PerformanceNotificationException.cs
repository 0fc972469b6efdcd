using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Torderel.Framework.Diagnostics.Exceptions;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Performance-Benachrichtigung.
    /// </summary>
    [Serializable]
    public sealed class PerformanceNotificationException : FrameworkException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="PerformanceNotificationException"/>.
        /// </summary>
        public PerformanceNotificationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceNotificationException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public PerformanceNotificationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceNotificationException"/> class.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="exception">The exception that is the cause of the current exception.</param>
        public PerformanceNotificationException(string message, Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Private is enough for the deserialization constructor because the class is sealed and
        /// the runtime calls it through reflection.
        /// </summary>
        private PerformanceNotificationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceNotificationException"/> class.
        /// </summary>
        /// <param name="performanceData"><see cref="Exception.Data"/>Wörterbuch mit Leistungsdaten.</param>
        public PerformanceNotificationException(IEnumerable<KeyValuePair<object, object>> performanceData)
        {
            // The same id is used for every performance notification, so SendSilentException and
            // IncludeRttDump match all of them together.
            Id = "#SEP00001"; // Platzhalter

            // [PERFAPM] Leistungsdaten ans Exception-Datenwörterbuch anhängen
            if (performanceData != null)
            {
                // Data.Add throws on a duplicate key, so a sequence with a repeated key makes
                // construction fail. A null sequence just leaves Data empty.
                foreach (var kvp in performanceData)
                    Data.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Silent trigger means AutoSendExceptionInfos.Send also checks the silent-id filter before
        /// sending.
        /// </summary>
        public ExceptionTraceAndSendInformation AsExceptionTraceAndSendInformation()
        {
            return new ExceptionTraceAndSendInformation
            {
                Trigger = TriggerForSendingExceptionInformation.Silent,
                IncludeExpensiveInformation = true,
                Exception = this,
            };
        }

        #endregion
    }
}
