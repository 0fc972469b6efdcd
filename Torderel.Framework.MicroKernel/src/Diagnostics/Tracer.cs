using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime;
using System.Threading;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// This class provides static methods to write to the current <see cref="ITraceManager"/>.
    /// </summary>
    /// <threadsafety static="true" instance="true" />
    /// <excsafety>If any exception is thrown, the program is in an undefined state.</excsafety>
    [PublicAPI]
    public static class Tracer
    {
        [NotNull]
        private static readonly ReaderWriterLockSlim SyncObject = new ReaderWriterLockSlim();

        /// <summary>
        /// Contains the current <see cref="ITraceManager"/>.
        /// </summary>
        /// <threadsafety static="true" instance="false" />
        /// <excsafety>If any exception is thrown, the current <see cref="ITraceManager"/> is not changed.</excsafety>
        [CanBeNull]
        private static volatile ITraceManager traceManager;

        /// <summary>
        /// Contains the current <see cref="ITraceManager"/>. Its value will be <c>null</c>, when no <see cref="ITraceManager"/> is set and no default can be initialized.
        /// </summary>
        /// <threadsafety static="true" instance="false" />
        /// <excsafety>If any exception is thrown, the current <see cref="ITraceManager"/> is not changed.</excsafety>
        [CanBeNull]
        public static ITraceManager TraceManager
        {
            get
            {
                // The volatile field is read once into a local so the null check and the returned
                // value are the same instance even if another thread calls the setter in between.
                // This lock-free path is taken on every trace call once a manager exists.
                var fastTraceManager = traceManager;
                if (fastTraceManager != null)
                {
                    return fastTraceManager;
                }

                try
                {
                    // Only one thread at a time can hold the upgradeable read lock, so concurrent
                    // first callers queue here and only one of them creates the default manager.
                    // If this thread already holds the lock, LockRecursionException is thrown and
                    // caught below instead of deadlocking.
                    SyncObject.EnterUpgradeableReadLock();
                }
                catch (LockRecursionException)
                {
                    // avoid recursion because the default trace manager uses the tracer class
                    // again := in the init method of the trace manager the tracer class tries to get initialized if the tracer class is not already initialized
                    return null;
                }

                try
                {
                    // This check is repeated inside the lock because another thread may have
                    // created the manager while this one waited.
                    if (traceManager == null)
                    {
                        try
                        {
                            // Upgrading to the write lock is allowed because this thread holds the
                            // upgradeable read lock. Readers that only use the fast path never
                            // take the lock.
                            SyncObject.EnterWriteLock();
                            // The field is assigned only after Initialize has finished, so other
                            // threads never see a manager that is not yet initialized. A call back
                            // into Tracer from Initialize on this thread gets null.
                            var newTraceManager = new TraceManager();
                            newTraceManager.Initialize();
                            traceManager = newTraceManager;
                        }
                        finally
                        {
                            SyncObject.ExitWriteLock();
                        }
                    }

                    return traceManager;
                }
                finally
                {
                    // The lock is released in finally, so a throwing Initialize does not leave the
                    // lock held. The field stays null after such a throw, so later calls retry
                    // creation.
                    SyncObject.ExitUpgradeableReadLock();
                }
            }

            set
            {
                // The setter takes no lock. Setting null makes the next read create and initialize
                // a new default manager.
                traceManager = value;
            }
        }

        /// <summary>
        /// Contains the current <see cref="ITraceManager"/> and throws an Exception if no <see cref="ITraceManager"/> is available.
        /// </summary>
        /// <threadsafety static="true" instance="true"/>
        /// <exception cref="InvalidOperationException">No TraceManager available.</exception>
        [NotNull]
        public static ITraceManager TraceManagerOrFail
            => TraceManager ?? throw new InvalidOperationException("No TraceManager is available.");

        /// <summary>
        /// Contains the current <see cref="ITraceManager"/> without lazy creation. Its value will be <c>null</c>, when no <see cref="ITraceManager"/> is set.
        /// </summary>
        [CanBeNull]
        internal static ITraceManager InternalTraceManager => traceManager;

        #region critical

        /// <summary>
        /// Writes the specified trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("message:null => halt")]
        public static void Critical(string traceCategory, [NotNull] object message)
        {
            // All of these writers do nothing when no trace manager is available, so no trace call
            // ever throws just for lack of a manager.
            TraceManager?.Write(Level.Critical, traceCategory, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Critical(string traceCategory, string format, params object[] arguments)
        {
            TraceManager?.Write(Level.Critical, traceCategory, format, arguments);
        }

        /// <summary>
        /// Trace the formatted string as trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/value tuples that describe the reason for the stop trace entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The object to format in the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Critical(
            string traceCategory,
            IDictionary<string, object> additionalInformation,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Critical, traceCategory, additionalInformation, format, parameters);
        }

        /// <summary>
        /// Writes the specified trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to trace.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Critical(
            string traceCategory,
            [CanBeNull] Exception exception)
        {
            TraceManager?.Write(Level.Critical, traceCategory, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to trace.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Critical(
            string traceCategory,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(Level.Critical, traceCategory, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Critical(
            string traceCategory,
            [CanBeNull] Exception exception,
            string format,
            params object[] arguments)
        {
            TraceManager?.Write(Level.Critical, traceCategory, exception, format, arguments);
        }

        /// <summary>
        /// Trace the specified message as trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        [ContractAnnotation("message:null => halt")]
        public static void Critical(string traceCategory, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Critical, traceCategory, message, additionalInformation);
        }

        /// <summary>
        /// Trace the specified exception as trace entry with the critical level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        public static void Critical(string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Critical, traceCategory, exception, additionalInformation);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the critical level and returns it.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to trace.</param>
        /// <returns>The specified exception.</returns>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static Exception CriticalException([CanBeNull] string traceCategory, [NotNull] Exception exception)
        {
            TraceManager?.Write(Level.Critical, traceCategory, exception);
            // The exception is returned whether or not it was traced, so a caller can write "throw
            // Tracer.CriticalException(...)".
            return exception;
        }

        #endregion critical

        #region error

        /// <summary>
        /// Writes the specified trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("message:null => halt")]
        public static void Error(string traceCategory, [NotNull] object message)
        {
            TraceManager?.Write(Level.Error, traceCategory, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Error(
            string traceCategory,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Error, traceCategory, format, parameters);
        }

        /// <summary>
        /// Trace the formatted string as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/value tuples that describe the reason for the stop trace entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The object to format in the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Error(
            string traceCategory,
            IDictionary<string, object> additionalInformation,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Error, traceCategory, additionalInformation, format, parameters);
        }

        /// <summary>
        /// Writes the specified trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Error(
            string traceCategory,
            [CanBeNull] Exception exception)
        {
            TraceManager?.Write(Level.Error, traceCategory, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Error(
            string traceCategory,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(Level.Error, traceCategory, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Error(
            string traceCategory,
            [CanBeNull] Exception exception,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Error, traceCategory, exception, format, parameters);
        }

        /// <summary>
        /// Trace the specified message as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        [ContractAnnotation("message:null => halt")]
        public static void Error(string traceCategory, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Error, traceCategory, message, additionalInformation);
        }

        /// <summary>
        /// Trace the specified exception as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        public static void Error(string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Error, traceCategory, exception, additionalInformation);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the error level and returns it.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <returns>The specified exception.</returns>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static Exception ErrorException([CanBeNull] string traceCategory, [NotNull] Exception exception)
        {
            TraceManager?.Write(Level.Error, traceCategory, exception);
            return exception;
        }

        #endregion error

        /// <summary>
        /// Flushes the context items.
        /// </summary>
        /// <threadsafety static="true" instance="true" />
        /// <note type="note">Flushing the context items will cause all context items to be discarded without being written to the tract listeners.</note>
        /// <note type="note">This will implicitly reset the application correlation to a new <see cref="Guid"/>.</note>
        /// <note type="note">All new context items will belong to this new activity. Thus, this method should only be used when a new activity has been started.</note>
        /// <seealso cref="SetContextItem" />
        public static void FlushContextItems()
        {
            // This member uses TraceManager without a null check, so it throws
            // NullReferenceException when no manager is available.
            TraceManager.FlushContextItems();
        }

        /// <summary>
        /// Obsolete
        /// </summary>
        [Obsolete("Use ForceDefaultExceptionTraceAndSend(ExceptionTraceAndSendInformation) instead")]
        public static void ForceDefaultExceptionTrace(Exception exception, string applicationName, bool isUnhandledException)
        {
            // The obsolete overloads forward to the information object. The dictionary parameter
            // is discarded.
            ForceDefaultExceptionTrace(exception, applicationName, null, null, isUnhandledException, null, null);
        }

        /// <summary>
        /// Obsolete
        /// </summary>
        [Obsolete("Use ForceDefaultExceptionTraceAndSend(ExceptionTraceAndSendInformation) instead")]
        public static void ForceDefaultExceptionTrace(Exception exception, string applicationName, string exceptionReportAppendix, bool isUnhandledException)
        {
            ForceDefaultExceptionTrace(exception, applicationName, null, null, isUnhandledException, null, exceptionReportAppendix);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the critical level.
        /// </summary>
        [Obsolete("Use ForceDefaultExceptionTraceAndSend(ExceptionTraceAndSendInformation) instead")]
        public static void ForceDefaultExceptionTrace(
            Exception exception,
            string applicationName,
            string uiContext,
            IDictionary<string, string> notUsed,
            bool isUnhandledException,
            WorkItem workItem,
            string exceptionReportAppendix)
        {
            // AllowGuiOnSendError is not set here and keeps its default value.
            ForceDefaultExceptionTraceAndSend(new ExceptionTraceAndSendInformation
            {
                Exception = exception,
                ApplicationName = applicationName,
                UIContext = uiContext,
                IsUnhandledException = isUnhandledException,
                WorkItem = workItem,
                ExceptionReportAppendix = exceptionReportAppendix
            });
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the critical level.
        /// </summary>
        [Obsolete("Use ForceDefaultExceptionTraceAndSend(ExceptionTraceAndSendInformation) instead")]
        public static void ForceDefaultExceptionTrace(
            Exception exception,
            string applicationName,
            string uiContext,
            IDictionary<string, string> notUsed,
            bool isUnhandledException,
            WorkItem workItem,
            string exceptionReportAppendix,
            bool allowGuiOnSendError)
        {
            ForceDefaultExceptionTraceAndSend(new ExceptionTraceAndSendInformation
            {
                Exception = exception,
                ApplicationName = applicationName,
                AllowGuiOnSendError = allowGuiOnSendError,
                UIContext = uiContext,
                IsUnhandledException = isUnhandledException,
                WorkItem = workItem,
                ExceptionReportAppendix = exceptionReportAppendix
            });
        }

        /// <summary>
        /// Trace the exception with all exception details
        /// </summary>
        /// <param name="exceptionTraceAndSendInformation">Information about the trace entry and send process</param>
        public static void ForceDefaultExceptionTraceAndSend([NotNull] ExceptionTraceAndSendInformation exceptionTraceAndSendInformation)
        {
            // A null information object or a null exception makes the whole method do nothing,
            // including the automatic send.
            if (exceptionTraceAndSendInformation?.Exception != null)
            {
                // The marker is stored in the exception's own data, so it stays with the exception
                // for any later handler or report.
                exceptionTraceAndSendInformation.Exception.AddData("Marked for transmission to TORDEREL", true);

                var tmm = TraceManager;
                // The enabled flag and the level are captured before they are forced below, so the
                // finally block can restore the caller's settings.
                var tracingEnabled = tmm.TracingEnabled;
                var traceLevel = tmm.TraceLevel;
                string allDetails = null;
                string exceptionText = null;

                try
                {
                    // These flags are set before GetAllDetails runs, so the details are built as
                    // text that is allowed to be sent.
                    exceptionTraceAndSendInformation.IncludeInformationNotToBeSent = false;
                    exceptionTraceAndSendInformation.ExceptionWillBeSent = true;
                    // exceptionText keeps the sendable text and is what gets handed to the send
                    // step. allDetails may also get the excluded appendix and is only written to
                    // the local trace.
                    allDetails = exceptionText = FrameworkExceptionDetails.GetAllDetails(exceptionTraceAndSendInformation);

                    if (!string.IsNullOrEmpty(exceptionTraceAndSendInformation.ExceptionReportAppendixExcludedFromAutoSend))
                    {
                        // For example, a details text "D" and an excluded appendix "X" give "D", a
                        // line break, then "X". An empty or null excluded appendix skips this
                        // step, so allDetails equals exceptionText.
                        allDetails = ConcatAppendices(exceptionText, exceptionTraceAndSendInformation.ExceptionReportAppendixExcludedFromAutoSend);
                    }

                    // Tracing is switched on temporarily so the critical entries below are written
                    // even when tracing was off.
                    if (!tracingEnabled)
                    {
                        tmm.TracingEnabled = true;
                    }

                    // default(Level) is treated as no level configured. It is raised to Critical
                    // only for the duration of this call.
                    if (traceLevel == default(Level))
                    {
                        tmm.TraceLevel = Level.Critical;
                    }

                    if (exceptionTraceAndSendInformation.IsUnhandledException)
                    {
                        // An unhandled exception is written under this extra category in addition
                        // to the ExceptionInfo entry below, so it appears twice.
                        tmm.Write(Level.Critical, "Torderel.Framework.Diagnostics.UnhandledException", allDetails);
                    }

                    tmm.Write(Level.Critical, "Torderel.Framework.Diagnostics.ExceptionInfo", allDetails);

                    // Both events carry the same text, made of the highest-priority id of the
                    // exception, " - ", and the trigger.
                    TraceEvent.Trace(OPCode.General.Error, FrameworkExceptionDetails.GetHighestPriorityId(exceptionTraceAndSendInformation.Exception) + " - " + exceptionTraceAndSendInformation.Trigger.ToString());
                    TraceEvent.Trace(OPCode.ProgStatistic.Exception, FrameworkExceptionDetails.GetHighestPriorityId(exceptionTraceAndSendInformation.Exception) + " - " + exceptionTraceAndSendInformation.Trigger.ToString());
                }
                catch
                {
                    // This fallback runs when anything in the try block throws, including the
                    // trace manager itself.
                    System.Diagnostics.TraceListener exceptionTextWriterTraceListener = null;

                    try
                    {
                        // If the failure happened before the details were built, the exception's
                        // ToString output is used instead.
                        if (string.IsNullOrEmpty(allDetails))
                        {
                            allDetails = exceptionTraceAndSendInformation.Exception.ToString();
                        }

                        // The fallback file goes to the user's local application data folder, with
                        // the file name taken from the resources.
                        exceptionTextWriterTraceListener = new System.Diagnostics.TextWriterTraceListener(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Resources.TraceUnhandledExceptionFallbackFile));
                        // Fail writes the app domain name as the message and the details as the
                        // detail text.
                        exceptionTextWriterTraceListener.Fail(AppDomain.CurrentDomain.FriendlyName, allDetails);
                        exceptionTextWriterTraceListener.Flush();
                    }
                    finally
                    {
                        if (exceptionTextWriterTraceListener != null)
                        {
                            // The listener is closed even when writing fails, so the file handle
                            // is released. An exception from the fallback still propagates, but
                            // only after the outer finally has run.
                            exceptionTextWriterTraceListener.Close();
                        }
                    }
                }
                finally
                {
                    // The original enabled flag and level are restored whether tracing succeeded,
                    // fell back to the file, or threw.
                    tmm.TracingEnabled = tracingEnabled;
                    tmm.TraceLevel = traceLevel;

                    // The send runs in finally, so it happens even when tracing failed.
                    // exceptionText is null if building the details threw.
                    AutoSendExceptionInfos.Send(exceptionTraceAndSendInformation, exceptionText);
                }
            }
        }

        [NotNull]
        private static readonly System.Diagnostics.TraceEventCache TraceEventCache = new System.Diagnostics.TraceEventCache();

        #region information

        /// <summary>
        /// Writes the specified trace entry with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("message:null => halt")]
        public static void Information(string traceCategory, [NotNull] object message)
        {
            TraceManager?.Write(Level.Information, traceCategory, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Information(string traceCategory, string format, params object[] arguments)
        {
            TraceManager?.Write(Level.Information, traceCategory, format, arguments);
        }

        /// <summary>
        /// Trace the formatted string as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/value tuples that describe the reason for the stop trace entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The object to format in the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Information(
            string traceCategory,
            IDictionary<string, object> additionalInformation,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Information, traceCategory, additionalInformation, format, parameters);
        }

        /// <summary>
        /// Writes the specified trace entry with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Information(
            string traceCategory,
            [CanBeNull] Exception exception)
        {
            TraceManager?.Write(Level.Information, traceCategory, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Information(
            string traceCategory,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(Level.Information, traceCategory, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Information(
            string traceCategory,
            [CanBeNull] Exception exception,
            string format,
            params object[] arguments)
        {
            TraceManager?.Write(Level.Information, traceCategory, exception, format, arguments);
        }

        /// <summary>
        /// Trace the specified message as trace entry with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        [ContractAnnotation("message:null => halt")]
        public static void Information(string traceCategory, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Information, traceCategory, message, additionalInformation);
        }

        /// <summary>
        /// Trace the specified exception as trace entry with the information level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        public static void Information(string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Information, traceCategory, exception, additionalInformation);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the information level and returns it.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <returns>The specified exception.</returns>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static Exception InformationException([CanBeNull] string traceCategory, [NotNull] Exception exception)
        {
            TraceManager?.Write(Level.Information, traceCategory, exception);
            return exception;
        }

        #endregion information

        /// <summary>
        /// Returns <c>true</c> if the trace manager is tracing, otherwise <c>false</c>.
        /// </summary>
        /// <seealso cref="ITraceManager.TracingEnabled"/>
        /// <threadsafety static="true" instance="true" />
        [Pure]
        public static bool IsTracingEnabled()
        {
            // TraceManager is used without a null check here, so this throws when no manager can
            // be created.
            return TraceManager.TracingEnabled;
        }

        /// <summary>
        /// Sets the specified key to the given value in the context items.
        /// </summary>
        /// <param name="key">The key for the context item.</param>
        /// <param name="value">The value for the context item.</param>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="FlushContextItems" />
        [ContractAnnotation("key:null => halt; value:null => halt")]
        public static void SetContextItem([NotNull] object key, [NotNull] object value)
        {
            // Without a manager this throws NullReferenceException rather than ignoring the item.
            TraceManager.SetContextItem(key, value);
        }

        /// <summary>
        /// Sets the method trace return value.
        /// </summary>
        /// <param name="methodTrace">The method trace or <c>null</c>.</param>
        /// <param name="returnValue">The return value.</param>
        /// <threadsafety static="true" instance="true" />
        public static void SetMethodReturnValue(
            [CanBeNull] IMethodTrace methodTrace,
            [CanBeNull] object returnValue)
        {
            if (methodTrace != null)
            {
                // HasReturnValue is set separately, so a null return value can be told apart from
                // no return value.
                methodTrace.HasReturnValue = true;
                methodTrace.ReturnValue = returnValue;
            }
        }

        /// <summary>Returns <c>true</c> if a trace entry should be written.</summary>
        public static bool ShouldTrace(Level level)
        {
            // Unlike the writers, this throws when no manager is available.
            return TraceManager.ShouldTrace(level);
        }

        /// <summary>Returns <c>true</c> if the trace entry should be written.</summary>
        public static bool ShouldTrace(Level level, string traceCategory)
        {
            return TraceManager.ShouldTrace(level, traceCategory);
        }

        /// <summary>
        /// Starts an informational trace activity.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <returns>An <see cref="IDisposable" /> instance that upon disposal, closes the activty trace entry.</returns>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="TraceActivity(string,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,object)" />
        /// <seealso cref="TraceActivity(string, object)" />
        [CanBeNull]
        public static IDisposable TraceActivity(
            [CanBeNull] string traceCategory)
        {
            // The result is null when no manager exists, and a using statement accepts a null
            // resource.
            return TraceManager?.TraceActivity(traceCategory);
        }

        /// <summary>
        /// Starts an informational trace activity.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The message to write.</param>
        /// <returns>An <see cref="IDisposable" /> instance that upon disposal, closes the activty trace entry.</returns>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="TraceActivity(string,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,object)" />
        [ContractAnnotation("traceCategory:null => halt")]
        [CanBeNull]
        public static IDisposable TraceActivity([NotNull] string traceCategory, [CanBeNull] object message)
        {
            return TraceManager?.TraceActivity(traceCategory, message);
        }

        /// <summary>
        /// Starts an informational trace activity.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="activityId">The activity id.</param>
        /// <param name="message">The message to write.</param>
        /// <returns>An <see cref="IDisposable" /> instance that upon disposal, closes the activty trace entry.</returns>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="TraceActivity(string,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,object)" />
        [ContractAnnotation("traceCategory:null => halt")]
        [CanBeNull]
        public static IDisposable TraceActivity(
            [NotNull] string traceCategory,
            Guid activityId,
            [CanBeNull] object message)
        {
            return TraceManager?.TraceActivity(traceCategory, activityId, message);
        }

        /// <summary>
        /// Starts an informational trace activity.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="additionalMessage">The message to write.</param>
        /// <returns>An <see cref="IDisposable" /> instance that upon disposal, closes the activty trace entry.</returns>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="TraceActivity(string, string, object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,string,object[])" />
        [ContractAnnotation("traceCategory:null => halt")]
        [CanBeNull]
        public static IDisposable TraceActivity(
            [NotNull] string traceCategory,
            [CanBeNull] string additionalMessage)
        {
            return TraceManager?.TraceActivity(traceCategory, additionalMessage);
        }

        /// <summary>
        /// Starts an informational trace activity.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <returns>An <see cref="IDisposable" /> instance that upon disposal, closes the activty trace entry.</returns>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="TraceActivity(string,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,object)" />
        [ContractAnnotation("format:null => halt; traceCategory:null => halt")]
        [StringFormatMethod("format")]
        [CanBeNull]
        public static IDisposable TraceActivity(
            [NotNull] string traceCategory,
            [CanBeNull] string format,
            params object[] arguments)
        {
            return TraceManager?.TraceActivity(traceCategory, format, arguments);
        }

        /// <summary>
        /// Starts an informational trace activity.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="activityId">The activity id.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <returns>An <see cref="IDisposable" /> instance that upon disposal, closes the activty trace entry.</returns>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="TraceActivity(string,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,string,object[])" />
        /// <seealso cref="TraceActivity(string,System.Guid,object)" />
        [ContractAnnotation("format:null => halt; traceCategory:null => halt")]
        [StringFormatMethod("format")]
        [CanBeNull]
        public static IDisposable TraceActivity(
            [NotNull] string traceCategory,
            Guid activityId,
            [CanBeNull] string format,
            params object[] arguments)
        {
            return TraceManager?.TraceActivity(traceCategory, activityId, format, arguments);
        }

        /// <summary>
        /// Starts a trace entry.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="instance">The instance to trace.</param>
        /// <param name="parameters">The parameter for the method.</param>
        /// <note type="note">This method traces an entry that tags this thread as currently working in the section denoted by the specified category key.</note>
        /// <note type="note">No matter how long it takes until this section is left and the stop trace entry is written, the specified duration will be written with the stop trace entry.</note>
        /// <note type="important">This method does not check whether the trace level is equal or higher to the specified parameter. Thus this check with <see cref="ITraceManager.ShouldTrace(Level)"/> has to be done manually, if necessary.</note>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="IMethodTrace" />
        /// <summary>
        /// Starts a trace entry for the calling method, placed in the category named after the
        /// calling method's type.
        /// </summary>
        [CanBeNull]
        public static IMethodTrace TraceMethod()
        {
            var caller = new System.Diagnostics.StackFrame(1, false).GetMethod();
            return TraceManager?.TraceMethod(Level.Information, caller?.DeclaringType?.FullName ?? string.Empty, null);
        }

        [CanBeNull]
        public static IMethodTrace TraceMethod(string traceCategory, [CanBeNull] object instance, params object[] parameters)
        {
            // This overload always traces at the Information level. The level is not checked
            // against the configured trace level.
            return TraceManager?.TraceMethod(Level.Information, traceCategory, instance, parameters);
        }

        /// <summary>
        /// Starts a trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="instance">The instance to trace.</param>
        /// <param name="parameters">The parameter for the method.</param>
        /// <note type="note">This method traces an entry that tags this thread as currently working in the section denoted by the specified category key.</note>
        /// <note type="note">No matter how long it takes until this section is left and the stop trace entry is written, the specified duration will be written with the stop trace entry.</note>
        /// <note type="important">This method does not check whether the trace level is equal or higher to the specified parameter. Thus this check with <see cref="ITraceManager.ShouldTrace(Level)"/> has to be done manually, if necessary.</note>
        /// <threadsafety static="true" instance="true" />
        /// <seealso cref="IMethodTrace" />
        [CanBeNull]
        public static IMethodTrace TraceMethod(
            Level level,
            string traceCategory,
            [CanBeNull] object instance,
            params object[] parameters)
        {
            return TraceManager?.TraceMethod(level, traceCategory, instance, parameters);
        }

        #region verbose

        /// <summary>
        /// Writes the specified trace entry with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Verbose(string traceCategory, [NotNull] object message)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Verbose(string traceCategory, string format, params object[] arguments)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, format, arguments);
        }

        /// <summary>
        /// Trace the formatted string as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/value tuples that describe the reason for the stop trace entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The object to format in the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Verbose(
            string traceCategory,
            IDictionary<string, object> additionalInformation,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, additionalInformation, format, parameters);
        }

        /// <summary>
        /// Writes the specified trace entry with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Verbose(string traceCategory, [CanBeNull] Exception exception)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Verbose(
            string traceCategory,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Verbose(
            string traceCategory,
            [CanBeNull] Exception exception,
            string format,
            params object[] arguments)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, exception, format, arguments);
        }

        /// <summary>
        /// Trace the specified message as trace entry with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        [ContractAnnotation("message:null => halt")]
        public static void Verbose(string traceCategory, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, message, additionalInformation);
        }

        /// <summary>
        /// Trace the specified exception as trace entry with the verbose level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        public static void Verbose(string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, exception, additionalInformation);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the verbose level and returns it.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <returns>The specified exception.</returns>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static Exception VerboseException([CanBeNull] string traceCategory, [NotNull] Exception exception)
        {
            TraceManager?.Write(Level.Verbose, traceCategory, exception);
            return exception;
        }

        #endregion verbose

        #region warning

        /// <summary>
        /// Writes the specified trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("message:null => halt")]
        public static void Warning(string traceCategory, [NotNull] object message)
        {
            TraceManager?.Write(Level.Warning, traceCategory, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Warning(
            string traceCategory,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Warning, traceCategory, format, parameters);
        }

        /// <summary>
        /// Trace the formatted string as trace entry with the error level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/value tuples that describe the reason for the stop trace entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Warning(
            string traceCategory,
            IDictionary<string, object> additionalInformation,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Warning, traceCategory, additionalInformation, format, parameters);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="additionalInformation">message informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Warning(string traceCategory, string format, IDictionary<string, object> additionalInformation)
        {
            // The cast to object selects the message overload, so the format string is written as
            // it is and is not formatted.
            TraceManager?.Write(Level.Warning, traceCategory, (object)format, additionalInformation);
        }
        /// <summary>
        /// Writes the specified trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Warning(
            string traceCategory,
            [CanBeNull] Exception exception)
        {
            TraceManager?.Write(Level.Warning, traceCategory, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Warning(
            string traceCategory,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(Level.Warning, traceCategory, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="parameters">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("format:null => halt")]
        [StringFormatMethod("format")]
        public static void Warning(
            string traceCategory,
            [CanBeNull] Exception exception,
            string format,
            params object[] parameters)
        {
            TraceManager?.Write(Level.Warning, traceCategory, exception, format, parameters);
        }

        /// <summary>
        /// Writes the specified message as trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        [ContractAnnotation("message:null => halt")]
        public static void Warning(string traceCategory, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Warning, traceCategory, message, additionalInformation);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the warning level.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        public static void Warning(string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(Level.Warning, traceCategory, exception, additionalInformation);
        }

        /// <summary>
        /// Writes the specified exception as trace entry with the warning level and returns it.
        /// </summary>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <returns>The specified exception.</returns>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static Exception WarningException([CanBeNull] string traceCategory, [NotNull] Exception exception)
        {
            TraceManager?.Write(Level.Warning, traceCategory, exception);
            return exception;
        }

        #endregion warning

        /// <summary>
        /// Writes the given trace entry.
        /// </summary>
        /// <param name="traceEntry">The entry to write.</param>
        public static void Write(ITraceEntry traceEntry)
        {
            // A null entry is passed on to the manager unchanged.
            TraceManager?.Write(traceEntry);
        }

        /// <summary>
        /// Writes the specified trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("message:null => halt")]
        public static void Write(Level level, string traceCategory, [NotNull] object message)
        {
            TraceManager?.Write(level, traceCategory, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Write(Level level, string traceCategory, string format, params object[] arguments)
        {
            TraceManager?.Write(level, traceCategory, format, arguments);
        }

        /// <summary>
        /// Writes the specified trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Write(
            Level level,
            string traceCategory,
            [CanBeNull] Exception exception)
        {
            TraceManager?.Write(level, traceCategory, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Write(
            Level level,
            string traceCategory,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(level, traceCategory, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Write(
            Level level,
            string traceCategory,
            [CanBeNull] Exception exception,
            string format,
            params object[] arguments)
        {
            TraceManager?.Write(level, traceCategory, exception, format, arguments);
        }

        /// <summary>
        /// Write the specified message and additional information as trace entry
        /// </summary>
        /// <param name="level">The trace level of the entry</param>
        /// <param name="traceCategory">The category of the entry</param>
        /// <param name="message">The message that will be written</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples</param>
        [ContractAnnotation("message:null => halt")]
        public static void Write(Level level, string traceCategory, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(level, traceCategory, message, additionalInformation);
        }

        /// <summary>
        /// Write the specified exception and additional information as trace entry
        /// </summary>
        /// <param name="level">The trace level of the entry</param>
        /// <param name="traceCategory">The category of the entry</param>
        /// <param name="exception">The exception that will be written</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples</param>
        public static void Write(Level level, string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(level, traceCategory, exception, additionalInformation);
        }

        /// <summary>
        /// Writes the specified trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="message">The object to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("message:null => halt")]
        public static void Write(Level level, string traceCategory, int customLevel, [NotNull] object message)
        {
            TraceManager?.Write(level, traceCategory, customLevel, message);
        }

        /// <summary>
        /// Writes the specified formatted string as trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Write(Level level, string traceCategory, int customLevel, string format, params object[] arguments)
        {
            TraceManager?.Write(level, traceCategory, customLevel, format, arguments);
        }

        /// <summary>
        /// Writes the specified trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="exception">The exception to write.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        public static void Write(
            Level level,
            string traceCategory,
            int customLevel,
            [CanBeNull] Exception exception)
        {
            TraceManager?.Write(level, traceCategory, customLevel, exception);
        }

        /// <summary>
        /// Writes the specified additional message and exception as trace entry.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalMessage">An additional message that describes how the exception occured or what is to be done about it.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <threadsafety static="true" instance="true" />
        [ContractAnnotation("additionalMessage:null => halt")]
        public static void Write(
            Level level,
            string traceCategory,
            int customLevel,
            [CanBeNull] Exception exception,
            [NotNull] object additionalMessage)
        {
            TraceManager?.Write(level, traceCategory, customLevel, exception, additionalMessage);
        }

        /// <summary>
        /// Writes the specified additional message and exception as formatted string with.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="format">The formatted string to write.</param>
        /// <param name="arguments">The arguments for the formatted string.</param>
        /// <note type="note">The message will only be queued for writing.</note>
        /// <note type="note">If there is no current trace entry, a new one will be created.</note>
        /// <note type="note">Otherwise, na empty entry with the same category key will be created and the current entry will be set as inner entry to this entry.</note>
        /// <note type="note">The formatted string will be built using the specified arguments.</note>
        /// <threadsafety static="true" instance="true" />
        [StringFormatMethod("format")]
        [ContractAnnotation("format:null => halt")]
        public static void Write(
            Level level,
            string traceCategory,
            int customLevel,
            [CanBeNull] Exception exception,
            string format,
            params object[] arguments)
        {
            TraceManager?.Write(level, traceCategory, customLevel, exception, format, arguments);
        }

        /// <summary>
        /// Writes the specified trace entry with the verbose level.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="message">The message to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        [ContractAnnotation("message:null => halt")]
        public static void Write(Level level, string traceCategory, int customLevel, [NotNull] object message, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(level, traceCategory, customLevel, message, additionalInformation);
        }

        /// <summary>
        /// Writes the specified trace entry with the verbose level.
        /// </summary>
        /// <param name="level">The trace level of the entry.</param>
        /// <param name="traceCategory">The category in which to place this entry.</param>
        /// <param name="customLevel">A custom level for this entry. This integer value will be written to the trace entry and can thus be seen in the trace output.</param>
        /// <param name="exception">The exception to write.</param>
        /// <param name="additionalInformation">Additional informations as dictionary of tag/vlaue tuples that describe the reason for the stop trace entry.</param>
        public static void Write(Level level, string traceCategory, int customLevel, [CanBeNull] Exception exception, IDictionary<string, object> additionalInformation)
        {
            TraceManager?.Write(level, traceCategory, customLevel, exception, additionalInformation);
        }

        #region TraceListener

        internal static void TraceDataToListenerAndFlush([NotNull]System.Diagnostics.TraceListener traceListener, string categoryKey, object entry, int eventId = 0)
        {
            // Entries written without an explicit event type are sent to the listener as Warning.
            TraceDataToListenerAndFlush(traceListener, categoryKey, System.Diagnostics.TraceEventType.Warning, entry, eventId);
        }

        internal static void TraceDataToListenerAndFlush([NotNull] System.Diagnostics.TraceListener traceListener, string categoryKey, [NotNull] ITraceEntry traceEntry)
        {
            // The event type and the event id come from the entry itself.
            TraceDataToListenerAndFlush(traceListener, categoryKey, traceEntry.SystemTraceEventType, traceEntry, traceEntry.EventId);
        }

        private static void TraceDataToListenerAndFlush([NotNull]System.Diagnostics.TraceListener traceListener, string categoryKey, System.Diagnostics.TraceEventType systemTraceEventType, object entry, int eventId = 0)
        {
            bool lockWasTaken;

            //Lock only if this listener is not thread safe
            //Locking around Flush is default trace listener behaviour
            //this behaviour is added here, because of possible alternative usages rather than using System.Diagnostics.Trace

            if (!traceListener.IsThreadSafe)
            {
                // The listener's Attributes dictionary serves as the lock object for listeners
                // that are not thread safe. If the lock is not obtained within 5 seconds, the
                // entry is dropped without any error.
                lockWasTaken = Monitor.TryEnter(traceListener.Attributes, TimeSpan.FromSeconds(5.0));

                if (!lockWasTaken)
                {
                    // Nothing is written and nothing is flushed when the lock times out.
                    return;
                }
            }
            else
            {
                // Thread-safe listeners are called without a lock. The false value also keeps
                // Monitor.Exit from being called below.
                lockWasTaken = false;
            }

            try
            {
                // One static TraceEventCache is shared by all calls and all listeners.
                traceListener.TraceData(TraceEventCache, categoryKey, systemTraceEventType, eventId, entry);
            }
            finally
            {
                try
                {
                    // Flush runs in finally, so data already written still gets flushed when
                    // TraceData throws. The TraceData exception then propagates after the lock is
                    // released.
                    traceListener.Flush();
                }
                // Failures of broken Flush implementations are ignored.
                catch { }

                // Monitor.Exit is called only when this call took the lock, because exiting a lock
                // that is not held would throw.
                if (lockWasTaken)
                {
                    Monitor.Exit(traceListener.Attributes);
                }
            }
        }

        #endregion TraceListener

        #region private methods

        /// <summary>
        /// Concatenates both appendices. If both are available, the content of ExceptionReportAppendixExcludedFromAutoSend
        /// is appended to ExceptionReportAppendix separated by a linebreak.
        /// </summary>
        /// <param name="exceptionReportAppendix">The ExceptionReportAppendix</param>
        /// <param name="exceptionReportAppendixExcludedFromAutoSend">The ExceptionReportAppendixExcludedFromAutoSend</param>
        /// <returns></returns>
        [NotNull]
        private static string ConcatAppendices(
            [CanBeNull] string exceptionReportAppendix,
            [CanBeNull] string exceptionReportAppendixExcludedFromAutoSend)
        {
            // For example, "A" and "B" give "A", a line break, then "B".
            if (!string.IsNullOrEmpty(exceptionReportAppendix) && !string.IsNullOrEmpty(exceptionReportAppendixExcludedFromAutoSend))
            {
                return exceptionReportAppendix + Environment.NewLine + exceptionReportAppendixExcludedFromAutoSend;
            }

            // If only one part is non-empty, it is returned unchanged. If both are null, the
            // result is an empty string, because concatenating null strings in C# gives "".
            return exceptionReportAppendix + exceptionReportAppendixExcludedFromAutoSend;
        }

        #endregion private methods
    }
}
