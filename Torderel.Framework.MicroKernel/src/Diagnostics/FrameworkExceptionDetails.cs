using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.EventModel;
using Torderel.Framework.Properties;
using Torderel.Framework.Utility;
using Torderel.Framework.Utility.FeatureToggles;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>Represents Methods for dumping Exceptions.</summary>
    public static class FrameworkExceptionDetails
    {
        private const string ExceptionIdPrefix = "#";

        private const string GeneratedExceptionIdPrefix = "EXC";

        private const char IndentChar = '\t';

        [NotNull]
        private static readonly string DiagnosticsNamespace = typeof(FrameworkExceptionDetails).Namespace;

        [NotNull]
        private static readonly string NextExceptionSeparator = Resources.ExceptionNextSeparator;

        [NotNull]
        private static readonly string Separator = Resources.ExceptionSeparator;

        [NotNull]
        private static readonly IFeatureToggle SimplifiedExtendedStackTracesToggle =
            new ConfigDbFeatureToggle(
                "B0001500", "EnableSimplifiedExtendedStackTraces", false, true);

        [NotNull]
        private static readonly IFeatureToggle ExtendedStackTracesWithLineNumbersToggle =
            new ConfigDbFeatureToggle(
                "B0001500", "EnableExtendedStackTracesWithLineNumbers", false, true);

        [NotNull]
        private static string PlatformTarget
        {
            // Pointer size tells whether the process runs as 64-bit or 32-bit, whatever the build
            // setting was.
            get { return IntPtr.Size == 8 ? "x64" : "x86"; }
        }

        /// <summary>Adds additional diagnostic information to exception data.</summary>
        /// <param name="exception">The exception.</param>
        public static void AddExtraDiagnosticInformationToExceptionData([CanBeNull] Exception exception)
        {
            if (exception == null)
            {
                return;
            }

            if (exception.Data == null)
            {
                return;
            }

            // Failures are swallowed because this runs while another exception is in flight, and a
            // new one would replace it.
            try
            {
                // Each key is added only when it is missing, so an exception that passes through
                // here again (for example when rethrown) keeps the data from its first capture.
                if (!exception.Data.Contains("ThreadId"))
                {
                    exception.Data.Add("ThreadId", Thread.CurrentThread.ManagedThreadId);
                }

                if (!exception.Data.Contains("ThreadName"))
                {
                    exception.Data.Add("ThreadName", Thread.CurrentThread.Name ?? string.Empty);
                }

                if (!exception.Data.Contains("ExtendedStackTrace"))
                {
                    exception.Data.Add("ExtendedStackTrace", GetExtendedStackTrace());
                }
            }
#pragma warning disable ERP022 // Unobserved exception in generic exception handler.
            catch
#pragma warning restore ERP022 // Unobserved exception in generic exception handler.
            {
                // intentionally left empty
            }
        }

        /// <summary>
        /// Use FrameworkExceptionDetails.GetAllDetails instead.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="isInnerException">The value indicating whether the exception is an inner exception.</param>
        /// <param name="innerExceptionCounter">The inner exception count.</param>
        /// <returns>The exception details.</returns>
        [NotNull]
        [Obsolete("Use FrameworkExceptionDetails.GetAllDetails instead.")]
        // ReSharper disable once UnusedParameter.Global
        public static string DumpException(Exception ex, string caption, bool isInnerException, int innerExceptionCounter)
        {
            return GetAllDetails(ex, caption, null, null, null, null, false);
        }

        /// <summary>Gets a string that contains all exception details, concatenated together.</summary>
        /// <param name="exception">The exception.</param>
        /// <param name="caption">The exception message.</param>
        /// <returns>The exception details.</returns>
        [NotNull]
        [Obsolete("Use GetAllDetails(Exception, string, string, IDictionary<string,string>, WorkItem, string) instead")]
        // ReSharper disable once UnusedMember.Global
        public static string GetAllDetails(Exception exception, string caption)
        {
            return GetAllDetails(exception, caption, null, null, null, null, false);
        }

        /// <summary>Gets a string that contains all exception details, concatenated together.</summary>
        /// <param name="exception">The exception.</param>
        /// <param name="caption">The caption to put on top of the dump.</param>
        /// <param name="uiContext">The user interface context.</param>
        /// <param name="notUsed">NEVER USE. NOT USED.</param>
        /// <param name="workItem">The work item.</param>
        /// <param name="appendix">The report appendix.</param>
        /// <param name="includeExpensiveInfo">
        /// a value indicating whether expensive information like database configuration should be captured.
        /// </param>
        /// <returns>The exception details.</returns>
        [NotNull]
        [Obsolete("Use the public static GetAllDetails(ExceptionTraceAndSendInformation) instead.")]
        [SuppressMessage(
            Justifications.AllDiagnostics,
            Justifications.UnusedParameterDoesntMatterBecauseItsObsolete,
            Justification = Justifications.UnusedParameterDoesntMatterBecauseItsObsolete)]
        public static string GetAllDetails(// ReSharper disable UnusedParameter.Global
            Exception exception,
            string caption,
            string uiContext,
            IDictionary<string, string> notUsed,
            WorkItem workItem,
            string appendix,
            bool includeExpensiveInfo = false) // ReSharper restore UnusedParameter.Global
        {
            return GetAllDetails(new ExceptionTraceAndSendInformation
            {
                Exception = exception, ApplicationName = caption, UIContext = uiContext, WorkItem = workItem,
                ExceptionReportAppendix = appendix, IncludeExpensiveInformation = includeExpensiveInfo
            });
        }

        /// <summary>
        /// Gets a string that contains all exception details, concatenated together.
        /// </summary>
        /// <param name="exceptionTraceAndSendInformation">
        /// The exception trace and send information.
        /// </param>
        /// <returns>
        /// Returns the whole exception trace report.
        /// </returns>
        [Pure]
        [NotNull]
        public static string GetAllDetails(
            [CanBeNull] ExceptionTraceAndSendInformation exceptionTraceAndSendInformation)
        {
            if (exceptionTraceAndSendInformation == null)
            {
                return string.Empty;
            }

            // With no exception, the application name is returned as the whole report, and context
            // and appendix are left out.
            if (exceptionTraceAndSendInformation.Exception == null)
            {
                return exceptionTraceAndSendInformation.ApplicationName;
            }

            StringBuilder details = new StringBuilder();
            try
            {
                // A dump failure cancels only the exception part. Context, appendix and the
                // closing separator are still appended so the report stays usable.
                AddProlog(exceptionTraceAndSendInformation, details);

                AddChainDetails(
                    details,
                    exceptionTraceAndSendInformation.Exception,
                    null,
                    string.Empty,
                    isOuterMostException: true);
            }
            catch (Exception ex)
            {
                details.AppendLine(NextExceptionSeparator);
                details.AppendLine("An Exception occurred during dump. Dump is canceled.");
                details.AppendLine(ex.Message);
            }

            AddExceptionContext(
                details,
                exceptionTraceAndSendInformation.UIContext,
                exceptionTraceAndSendInformation.WorkItem,
                exceptionTraceAndSendInformation.IncludeExpensiveInformation,
                exceptionTraceAndSendInformation.ExceptionWillBeSent);

            AddAppendix(
                exceptionTraceAndSendInformation.ExceptionReportAppendix,
                exceptionTraceAndSendInformation.IncludeInformationNotToBeSent
                    ? exceptionTraceAndSendInformation.ExceptionReportAppendixExcludedFromAutoSend
                    : null,
                details);

            details.AppendLine(Separator);

            return details.ToString();
        }

        /// <summary>Gets a string that contains all exception details, concatenated together.</summary>
        /// <param name="exception">The exception.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="appendix">The appendix.</param>
        /// <returns>The exception details.</returns>
        [NotNull]
        [Obsolete("Use the public static GetAllDetails(ExceptionTraceAndSendInformation) instead.")]
        public static string GetAllDetails(Exception exception, string caption, string appendix)
        {
            return GetAllDetails(exception, caption, null, null, null, appendix);
        }

        /// <summary>Gets the chain details of an exception to a string.</summary>
        /// <param name="exception">The exception.</param>
        /// <param name="firstLine">The first line to be added to the details output.</param>
        /// <param name="lineStart">The line start.</param>
        /// <returns>The chained exception log.</returns>
        [Pure]
        [NotNull]
        public static string GetChainDetails(
            Exception exception,
            string firstLine,
            [NotNull] string lineStart)
        {
            // The first line is used both as the builder's initial text and as the caption. The
            // caption is printed again only when the exception is null.
            StringBuilder details = new StringBuilder(firstLine);
            AddChainDetails(details, exception, firstLine, lineStart, isOuterMostException: true);
            return details.ToString();
        }

        /// <summary>
        /// Gets the details of an exception to a string.
        /// Uses try\catch to prevent EndlessLoops and <see cref="StackOverflowException"/> for Inner Exceptions with a source reference.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="lineStart">The line start.</param>
        /// <returns>The exception log.</returns>
        [NotNull]
        [Pure]
        [SuppressMessage(
            Justifications.AllDiagnostics,
            Justifications.EveryExceptionShouldBeObserved,
            Justification = "Must not be observed because any exception that gets thrown during exception reporting wouldn't be properly taken care of.")]
        [SuppressMessage(
            Justifications.AllDiagnostics,
            "EPC13:Suspicious variable name (Hungarian notation)",
            Justification = "Member and parameter have equal semantic.")]
        public static string GetDetails([CanBeNull] Exception exception, string lineStart)
        {
            StringBuilder details = new StringBuilder();

            if (exception == null)
            {
                return details.ToString();
            }

            if (lineStart == null)
            {
                lineStart = string.Empty;
            }

            try
            {
                AddExceptionDetails(details, exception, lineStart, isOuterMostException: true);
            }
            catch (Exception ex)
            {
                // Errors are traced, and the partial text written so far is still returned.
                Tracer.Error(Namespace.TraceCategory, ex);
            }

            return details.ToString();
        }

        /// <summary>Gets the Exception that has (most likely) the highest information value.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The most valuable exception.</returns>
        [NotNull]
        [ContractAnnotation("exception:null => halt")]
        [Pure]
        public static Exception GetExceptionWithHighestInformation([NotNull] Exception exception)
        {
            try
            {
                return GetHighestPriorityException(exception);
            }
            catch (Exception ex)
            {
                Tracer.Warning(Namespace.TraceCategory, ex);
            }

            return exception;
        }

        /// <summary>Gets a simple key for exception that does not have an ID.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The exception ID.</returns>
        [Pure]
        [NotNull]
        public static string GetHashCodeBasedId([CanBeNull] Exception exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            var method = SafeGetTargetSite(exception);
            // The id is stable for the same exception type and throwing method within one runtime.
            // Multiplying by 31 and adding mixes the two hashes, and the cast to uint keeps it
            // non-negative. For example, hashes 10 and 5 give 10*31+5 = 315, so the id is
            // "EXC315". Overflow wraps silently because the code does not run in a checked
            // context.
            return GeneratedExceptionIdPrefix
                   + ((uint)((exception.GetType()
                                  .ToString()
                                  .GetHashCode()
                              * 31)
                             + (method == null
                                    ? 0
                                    : method.ToString()
                                            .GetHashCode())))
                       .ToString();
        }

        /// <summary>
        /// Determines the inner most exception that has the highest level of information added and that is not empty. (E.g. an empty FrameworkException with no message or id will be skipped if the innermost is a FrameworkException with id but no message)
        /// e.g. ApplicationException(&quot;Outer&quot;) ->
        /// InvalidOperationException(&quot;Middle&quot;, InvalidOperationException(&quot;Inner&quot;))
        /// will return ApplicationException with Message &quot;Outer&quot; as the senseful value.
        /// </summary>
        [Obsolete("Use GetHighestPriorityException(Exception) instead.")]
        [CanBeNull]
        public static Exception GetHighestPriorityException(Exception exception, bool frameworkExceptionOnly)
        {
            return GetHighestPriorityException(exception);
        }

        /// <summary>
        /// See <see cref="GetHighestPriorityException(Exception, bool)"/>.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The highest priority exception.</returns>
        [ContractAnnotation("exception:null => null;exception:notnull => notnull")]
        [Pure]
        public static Exception GetHighestPriorityException([CanBeNull] Exception exception)
        {
            var processedException = exception;
            if (exception != null)
            {
                var processedPriority = GetPriority(exception);

                // A High exception with a real message ends the search at once, because nothing
                // deeper can outrank High. A High exception with a blank message keeps searching
                // so a deeper one with text can replace it.
                if (processedPriority == ExceptionMessagePriority.High && !string.IsNullOrWhiteSpace(exception.Message))
                {
                    // Inner exceptions cannot have higher priority than High
                    return exception;
                }

                // first check if we have to walk additionally through an EventTopicException or aggregate exception
                if (exception is IExceptionCollectionContainer || exception is AggregateException)
                {
                    // This list may also hold the InnerException in front of the collection
                    // entries, so a container's own inner exception competes with the collection
                    // members.
                    var innerExceptions = GetInnerExceptionsFromExceptionContainer(exception);
                    // An empty container falls through to the plain InnerException walk below
                    // instead of returning.
                    if (innerExceptions.Count > 0)
                    {
                        foreach (Exception inner in innerExceptions)
                        {
                            if (inner == null)
                            {
                                continue;
                            }

                            var highestInnerPriorityException = GetHighestPriorityException(inner);
                            // Inner results with blank messages never replace the current choice,
                            // even if their priority is higher.
                            if (string.IsNullOrWhiteSpace(highestInnerPriorityException.Message))
                            {
                                continue;
                            }

                            var innerPriority = GetPriority(highestInnerPriorityException);
                            if (!IsNextHigher(processedPriority, processedException, innerPriority, highestInnerPriorityException))
                            {
                                continue;
                            }

                            if (innerPriority == ExceptionMessagePriority.High)
                            {
                                // Inner exceptions cannot have higher priority than High
                                return highestInnerPriorityException;
                            }

                            processedPriority = innerPriority;
                            processedException = highestInnerPriorityException;
                        }

                        // Once a container has members, InnerException is not walked again below;
                        // it has already been considered as part of the list.
                        return processedException;
                    }
                }

                var candidateInnerException = exception.InnerException;
                if (candidateInnerException != null)
                {
                    // The inner chain is first reduced to its own best exception, so the
                    // comparison is between this level and the best of everything beneath it.
                    candidateInnerException = GetHighestPriorityException(candidateInnerException);
                    var nextPriority = GetPriority(candidateInnerException);

                    if (IsNextHigher(
                        processedPriority,
                        processedException,
                        nextPriority,
                        candidateInnerException))
                    {
                        return candidateInnerException;
                    }
                }
            }

            return processedException;
        }

        /// <summary>
        ///  Returns the highest priority help link of the exception.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <returns>The highest priority help link.</returns>
        [Pure]
        [ContractAnnotation("exception:null => null")]
        public static string GetHighestPriorityHelpLink([NotNull] Exception exception)
        {
            try
            {
                var highestPriorityException = GetHighestPriorityException(exception);

                // If the best exception has no help link, the first help link found along the
                // InnerException chain of the original exception is used instead.
                if (string.IsNullOrEmpty(highestPriorityException.HelpLink))
                {
                    return GetFirstAvailableHelpLink(exception);
                }

                return highestPriorityException.HelpLink;
            }
            catch (Exception eHelpLink)
            {
                Tracer.Warning(Namespace.TraceCategory, eHelpLink);
            }

            return null;
        }

        /// <summary>Returns the most appropriate id of the exception.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The exception id.</returns>
        [NotNull]
        [Pure]
        public static string GetHighestPriorityId(Exception exception)
        {
            try
            {
                return GetId(GetHighestPriorityException(exception));
            }
            catch (Exception eId)
            {
                Tracer.Warning(Namespace.TraceCategory, eId);
            }

            return string.Empty;
        }

        /// <summary>Returns the highest priority exception message.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The most appropriate message.</returns>
        [Pure]
        public static string GetHighestPriorityMessage([CanBeNull] Exception exception)
        {
            if (exception != null)
            {
                try
                {
                    var highestPriorityException = GetHighestPriorityException(exception);
                    // Falls back to the first non-empty message along the plain InnerException
                    // chain.
                    if (string.IsNullOrEmpty(highestPriorityException.Message))
                    {
                        return GetFirstAvailableMessage(exception);
                    }

                    return highestPriorityException.Message;
                }
                catch (Exception eMessage)
                {
                    Tracer.Warning(Namespace.TraceCategory, eMessage);
                }
            }

            return string.Empty;
        }

        /// <summary>Returns the exception ID of an exception.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The error id.</returns>
        [Pure]
        [NotNull]
        public static string GetId(Exception exception)
        {
            try
            {
                var frameworkException = exception as IFrameworkException;
                // A framework exception id is used only when it is not blank. Otherwise a
                // generated id is used, so every exception gets an id.
                if (frameworkException != null && !string.IsNullOrWhiteSpace(frameworkException.Id))
                {
                    return frameworkException.Id;
                }

                return GetHashCodeBasedId(exception);
            }
            catch (Exception eType)
            {
                Tracer.Warning(Namespace.TraceCategory, eType);
            }

            return string.Empty;
        }

        /// <summary>Gets the inner exceptions of an exception.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The inner exceptions.</returns>
        [Pure]
        [NotNull]
        public static IList<Exception> GetInnerExceptionsFromExceptionContainer([CanBeNull] Exception exception)
        {
            var innerExceptions = new List<Exception>();
            if (exception == null)
            {
                return innerExceptions;
            }

            // must check if the exception is an event topic exception, as it does not deliver its messages via inner exceptions.
            var exceptionCollectionContainer = exception as IExceptionCollectionContainer;
            if (exceptionCollectionContainer?.Exceptions != null)
            {
                innerExceptions.AddRange(exceptionCollectionContainer.Exceptions);
            }

            if (exception is AggregateException aggregateException)
            {
                if (aggregateException.InnerExceptions != null)
                {
                    innerExceptions.AddRange(aggregateException.InnerExceptions);
                }
            }

            var candidate = exception.InnerException;
            // The InnerException is put first only when it differs from the first collection
            // entry, so it is not listed twice when a container also exposes it as entry zero. It
            // is added only when there is already at least one collection entry.
            if (candidate != null && innerExceptions.Count > 0 && candidate != innerExceptions[0])
            {
                innerExceptions.Insert(0, candidate);
            }

            return innerExceptions;
        }

        /// <summary>
        /// Gets all inner exceptions of an exception, recursively.
        /// </summary>
        /// <param name="exception">
        /// The exception.
        /// </param>
        /// <returns>
        /// Returns all of the inner exceptions included in the exceptions InnerException property.
        /// </returns>
        [Pure]
        [NotNull, ItemNotNull]
        public static IEnumerable<Exception> GetAllInnerExceptions([NotNull] this Exception exception)
        {
            Guard.ArgumentNotNull(exception, nameof(exception));

            switch (exception)
            {
                // The container branch is taken only when the container actually has members. An
                // empty container falls through to the plain InnerException walk at the end.
                case IExceptionCollectionContainer exceptionCollectionContainer when exceptionCollectionContainer.Exceptions?.Count > 0:
                    // another framework exception can have a collection of inner exceptions
                    foreach (var innerEx in exceptionCollectionContainer.Exceptions)
                    {
                        if (innerEx != null)
                        {
                            yield return innerEx;
                            foreach (var nestedEx in GetAllInnerExceptions(innerEx))
                            {
                                yield return nestedEx;
                            }
                        }
                    }

                    yield break;

                case AggregateException aggregateException:
                    // AggregateException members are yielded without null checks, unlike the
                    // container branch.
                    foreach (var innerEx in aggregateException.InnerExceptions)
                    {
                        yield return innerEx;

                        foreach (var nestedEx in GetAllInnerExceptions(innerEx))
                        {
                            yield return nestedEx;
                        }
                    }

                    yield break;

                // Custom inner exceptions replace the standard InnerException, and the method
                // returns without walking the standard one.
                case IExceptionWithCustomInnerException exceptionWithCustomInnerException:
                    if (exceptionWithCustomInnerException.InnerException != null)
                    {
                        yield return exceptionWithCustomInnerException.InnerException;

                        foreach (var nestedEx in GetAllInnerExceptions(exceptionWithCustomInnerException.InnerException))
                        {
                            yield return nestedEx;
                        }
                    }

                    yield break;
            }

            if (exception.InnerException != null)
            {
                yield return exception.InnerException;

                foreach (var innerEx in GetAllInnerExceptions(exception.InnerException))
                {
                    yield return innerEx;
                }
            }
        }

        /// <summary>Returns the priority to show a message of the exception in an error list.</summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The priority.</returns>
        [Pure]
        public static ExceptionMessagePriority GetPriority([CanBeNull] Exception exception)
        {
            // Exceptions with no message and wrapper types such as EventTopicException and
            // TargetInvocationException rank Never, so any inner exception with a message outranks
            // them.
            if (exception == null || string.IsNullOrEmpty(exception.Message) || exception is EventTopicException || exception is TargetInvocationException)
            {
                return ExceptionMessagePriority.Never;
            }

            var frameworkException = exception as IFrameworkException;
            // Plain exceptions rank Low. Only framework exceptions carry their own priority.
            return (frameworkException != null) ? frameworkException.Priority : ExceptionMessagePriority.Low;
        }

        /// <summary>Gets the standard details of an exception to a string.</summary>
        /// <param name="exception">The exception.</param>
        /// <param name="lineStart">The line start.</param>
        /// <returns>The exception log.</returns>
        [Pure]
        [NotNull]
        public static string GetStandardDetails([CanBeNull] Exception exception, string lineStart)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            StringBuilder details = new StringBuilder();

            AddExceptionDetails(details, exception, lineStart, isOuterMostException: true);
            return details.ToString();
        }

        /// <summary>
        /// Is called for every exception that is thrown by the framework. If an extension is active an extended stack trace can be optionally retrieved this way.
        /// The stack trace of the current thread will be the stack trace used for retrieval.
        /// </summary>
        /// <param name="sender">The sender (AppDomain.CurrentDomain).</param>
        /// <param name="e">The parameter e.</param>
        [SuppressMessage(
            Justifications.AllDiagnostics,
            Justifications.UnobservedExceptionIsIntentional,
            Justification =
                "The exception is caught in an outer layer, otherwise the exception has always been thrown.")]
        [SuppressMessage(
            Justifications.SecurityFindings,
            Justifications.EveryExceptionShouldBeObserved,
            Justification =
                "Must never be reported, as its never caught and might render the process unusable (e.g. InvalidProgramException on process startup because the interface has been destroyed immediately.)")]
        internal static void CurrentDomainFirstChanceException(object sender, [CanBeNull] FirstChanceExceptionEventArgs e)
        {
            // Framework exceptions are skipped here, and only other first-chance exceptions get
            // thread data and an extended stack trace.
            if (e?.Exception == null || e.Exception is FrameworkException)
            {
                return;
            }

            try
            {
                // prevent loop with exception thrown in 
                AppDomain.CurrentDomain.FirstChanceException -= CurrentDomainFirstChanceException;
                AddExtraDiagnosticInformationToExceptionData(e.Exception);
            }
            finally
            {
                AppDomain.CurrentDomain.FirstChanceException += CurrentDomainFirstChanceException;
            }
        }

        internal static MethodBase SafeGetTargetSite(Exception exception)
        {
            try
            {
                // Reading TargetSite can itself throw, for example when reflection metadata cannot
                // be loaded, so callers get null instead.
                return exception.TargetSite;
            }
#pragma warning disable ERP022 // Unobserved exception in generic exception handler.
            catch
#pragma warning restore ERP022 // Unobserved exception in generic exception handler.
            {
                // swallow any kind of exception, safe access to TargetSite is the goal here.
            }

            return null;
        }

        /// <summary>Adds additional data and properties of an exception.</summary>
        /// <param name="details">The exception details.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="lineStart">The leading whitespace before a line.</param>
        /// <param name="isOuterMostException">a value indicating whether this is the outermost exception to be dumped.</param>
        private static void AddAdditionalDataAndProperties(StringBuilder details, [NotNull] Exception exception, [NotNull] string lineStart, bool isOuterMostException)
        {
            bool thereAreMoreDetailsThanAppendedText = false;
            var cultureInfo = CultureInfo.CurrentCulture;
            try
            {
                if (exception.Data.Count > 0)
                {
                    thereAreMoreDetailsThanAppendedText = true;

                    AddAdditionalDataHeader(details, lineStart);
                    foreach (DictionaryEntry de in exception.Data)
                    {
                        if (de.Key as string == "ExtendedStackTrace")
                        {
                            // The extended trace is always shown for the outermost exception. For
                            // inner exceptions it is shown only while the simplified toggle is
                            // off, to avoid repeating long traces at every level.
                            if (isOuterMostException || !SimplifiedExtendedStackTracesToggle.IsSet())
                            {
                                details.Append(lineStart);
                                details.AppendFormat(cultureInfo, "{0}:", de.Key);
                                details.AppendLine();
                                details.AppendLine(de.Value?.ToString());
                                details.AppendLine();
                            }
                        }
                        else
                        {
                            details.Append(lineStart);
                            details.AppendFormat(cultureInfo, "{0}: {1}", de.Key, de.Value);
                            details.AppendLine();
                            details.AppendLine();
                        }
                    }
                }

                // Only public instance properties declared below Exception and FrameworkException
                // are listed, since the base members are already printed elsewhere. Reference-type
                // properties are shown only when they are strings declared on the concrete type
                // itself and are not named Message, so object graphs and inherited strings are
                // left out.
                foreach (PropertyInfo pi in exception.GetType()
                                                     .GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (!pi.CanRead || pi.GetIndexParameters()
                                         .Length > 0 || pi.DeclaringType == typeof(Exception) || pi.DeclaringType == typeof(FrameworkException))
                    {
                        continue;
                    }

                    if (!pi.PropertyType.IsValueType
                        && (pi.PropertyType != typeof(string) || pi.Name == "Message" || pi.DeclaringType != exception.GetType()))
                    {
                        continue;
                    }

                    // A custom stack trace is printed separately by AddExceptionDetails, so it is
                    // skipped here to avoid printing it twice.
                    if (exception is IExceptionWithCustomStackTrace && pi.Name == "StackTrace")
                    {
                        continue;
                    }

                    object value = pi.GetValue(exception, null);
                    if (value == null)
                    {
                        continue;
                    }

                    // The Details header is written at most once, whether it is first needed by
                    // Data entries or by properties.
                    if (!thereAreMoreDetailsThanAppendedText)
                    {
                        thereAreMoreDetailsThanAppendedText = true;
                        AddAdditionalDataHeader(details, lineStart);
                    }

                    details.Append(lineStart);
                    details.AppendFormat(cultureInfo, "{0}: {1}\r\n", pi.Name, value);
                    details.AppendLine();
                }
            }
            catch (Exception e)
            {
                details.AppendLine(NextExceptionSeparator);
                details.AppendLine("An Exception occurred during dump. Dump is canceled.");
                details.AppendLine(e.Message);
                details.AppendLine(Separator);
            }
        }

        /// <summary>Adds an header for additional exception information.</summary>
        /// <param name="details">The exception details.</param>
        /// <param name="lineStart">The leading whitespace before a line.</param>
        private static void AddAdditionalDataHeader([NotNull] StringBuilder details, [NotNull] string lineStart)
        {
            AppendSectionHeader(details, "Details", lineStart);
        }

        /// <summary>Adds an appendix to the exception message.</summary>
        /// <param name="exceptionReportAppendix">The exception report appendix.</param>
        /// <param name="exceptionReportAppendixExcludedFromAutoSend">Any report appendix to be excluded if exception is automatically sent, because it may contain sensitive information.</param>
        /// <param name="details">The exception details.</param>
        private static void AddAppendix(
            [CanBeNull] string exceptionReportAppendix,
            string exceptionReportAppendixExcludedFromAutoSend,
            StringBuilder details)
        {
            // The section is added if either appendix has text. Nulls concatenate as empty
            // strings.
            if (string.IsNullOrWhiteSpace(exceptionReportAppendix)
                && string.IsNullOrWhiteSpace(exceptionReportAppendixExcludedFromAutoSend))
            {
                return;
            }

            details.AppendLine();
            details.AppendLine(Separator);
            details.AppendLine("Appendix:");
            details.AppendLine(ConcatAppendices(exceptionReportAppendix, exceptionReportAppendixExcludedFromAutoSend));
            details.AppendLine();
        }

        [NotNull]
        private static string ConcatAppendices(
            [CanBeNull] string exceptionReportAppendix,
            [CanBeNull] string exceptionReportAppendixExcludedFromAutoSend)
        {
            // A line break is inserted only when both parts are present, so a single part is
            // printed without an extra blank line.
            if (!string.IsNullOrEmpty(exceptionReportAppendix) &&
                !string.IsNullOrEmpty(exceptionReportAppendixExcludedFromAutoSend))
            {
                return exceptionReportAppendix + Environment.NewLine + exceptionReportAppendixExcludedFromAutoSend;
            }

            return exceptionReportAppendix + exceptionReportAppendixExcludedFromAutoSend;
        }

        /// <summary>Dumps an exception.</summary>
        /// <param name="details">The exception details.</param>
        /// <param name="ex">The exception.</param>
        /// <param name="caption">The caption of the exception.</param>
        /// <param name="lineStart">The leading whitespace of a line.</param>
        /// <param name="isOuterMostException">a value indicating whether this is the outermost exception to be dumped.</param>
        private static void AddChainDetails(
            [NotNull] StringBuilder details,
            [CanBeNull] Exception ex,
            [CanBeNull] string caption,
            [NotNull] string lineStart,
            bool isOuterMostException)
        {
            // break if no InnerException for the InnerException exists
            if (ex == null)
            {
                if (!string.IsNullOrEmpty(caption))
                {
                    details.AppendLine(caption);
                }

                return;
            }

            try
            {
                AddExceptionDetails(details, ex, lineStart, isOuterMostException);
                AddDetailsFromExceptionCollection(details, ex, lineStart);
                AddDetailsFromAggregateException(details, ex, lineStart);

                // AggregateException members are already printed by
                // AddDetailsFromAggregateException, and its InnerException is the first of them,
                // so it is not printed a second time.
                if (ex.InnerException != null && !(ex is AggregateException))
                {
                    // Each nesting level adds one tab, so the depth of a line shows how deep its
                    // exception sits in the chain.
                    lineStart += IndentChar;
                    AppendInnerExceptionHeader(details, "InnerException", lineStart);
                    AddChainDetails(details, ex.InnerException, null, lineStart, isOuterMostException: false);
                }
            }
            catch (Exception caughtEx)
            {
                details.AppendLine(NextExceptionSeparator);
                details.AppendLine("An Exception occurred during dump. Dump is canceled.");
                details.AppendLine(caughtEx.Message);
                details.AppendLine(Separator);
            }
        }

        private static void AddDetailsFromAggregateException(
            [NotNull] StringBuilder details,
            [NotNull] Exception ex,
            [NotNull] string lineStart)
        {
            var innerExceptions = (ex as AggregateException)?.InnerExceptions;
            if (innerExceptions == null || innerExceptions.Count == 0)
            {
                return;
            }

            AppendDetailsFromExceptionCollection(details, innerExceptions, lineStart);
        }

        private static void AddDetailsFromExceptionCollection(
            [NotNull] StringBuilder details,
            [NotNull] Exception ex,
            [NotNull] string lineStart)
        {
            if ((ex as IExceptionCollectionContainer)?.Exceptions == null ||
                ((IExceptionCollectionContainer)ex).Exceptions.Count == 0)
            {
                return;
            }

            // don't use exception message of ex because this already contains the message of the exceptions it contains; instead use special EventTopicException message
            var topicName = (ex as EventTopicException)?.Topic?.Name;
            var additionalExceptionInfo = !string.IsNullOrEmpty(topicName) ? "Topic: " + topicName : null;
            AppendDetailsFromExceptionCollection(details, ((IExceptionCollectionContainer)ex).Exceptions, lineStart, additionalExceptionInfo);
        }

        private static void AppendDetailsFromExceptionCollection(
            [NotNull] this StringBuilder details,
            [NotNull, ItemNotNull] ICollection<Exception> exceptions,
            [NotNull] string lineStart,
            [CanBeNull] string additionalExceptionInfo = null)
        {
            string sectionName = "Inner Exceptions ({0})".WithIC(exceptions.Count);
            if (additionalExceptionInfo != null)
            {
                sectionName += " - " + additionalExceptionInfo;
            }

            AppendSectionHeader(details, sectionName, lineStart);

            lineStart += IndentChar;
            int counter = 1;
            foreach (var inner in exceptions)
            {
                AppendInnerExceptionHeader(details, "Inner exception {0}/{1}".WithIC(counter, exceptions.Count), lineStart);
                AddChainDetails(details, inner, null, lineStart, isOuterMostException: false);
                // The counter stops at int.MaxValue so it cannot overflow on very large
                // collections.
                if (counter < int.MaxValue)
                {
                    counter++;
                }
            }
        }

        private static void AddExceptionContext(
            [NotNull] StringBuilder details,
            [CanBeNull] string uiContext,
            [CanBeNull] WorkItem workItem,
            bool includeExpensiveInfos,
            bool exceptionWillBeSent)
        {
            details.AppendLine(ExceptionContextHelper.GetExceptionContext(workItem, includeExpensiveInfos, exceptionWillBeSent));

            if (string.IsNullOrEmpty(uiContext))
            {
                return;
            }

            details.AppendLine(uiContext);
        }

        /// <summary>Adds general exception information to the exception details.</summary>
        /// <param name="details">The exception details.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="lineStart">The leading whitespace of a line.</param>
        /// <param name="isOuterMostException">a value indicating whether this is the outermost exception to be dumped.</param>
        [SuppressMessage(
            Justifications.AllDiagnostics,
            Justifications.EveryExceptionShouldBeObserved,
            Justification = Justifications.CatchIsIntentionalAndExceptionsTransferredAsString)]
        private static void AddExceptionDetails([NotNull] StringBuilder details, [NotNull] Exception exception, [NotNull] string lineStart, bool isOuterMostException)
        {
            try
            {
                details.Append(lineStart);
                details.Append("ExceptionType: ");
                details.AppendLine(exception.GetType()
                                            .ToString());
                details.AppendLine();
                AddFrameworkExceptionDetails(details, exception, lineStart);

                details.Append(lineStart);
                details.AppendLine(exception.Message);
                details.AppendLine();

                string exceptionSource = exception.Source;
                if (!string.IsNullOrEmpty(exceptionSource))
                {
                    AppendSectionHeader(details, "ExceptionSource", lineStart);
                    details.Append(lineStart);
                    details.AppendLine(exceptionSource);
                    details.AppendLine();
                }

                var siteMethod = SafeGetTargetSite(exception);
                if (siteMethod != null)
                {
                    AppendSectionHeader(details, "TargetSite", lineStart);
                    details.Append(lineStart);
                    details.AppendLine(siteMethod.ToString());
                    details.AppendLine();
                }

                if (!string.IsNullOrEmpty(exception.HelpLink))
                {
                    AppendSectionHeader(details, "HelpLink", lineStart);
                    details.Append(lineStart);
                    details.AppendLine(exception.HelpLink);
                    details.AppendLine();
                }

                AddAdditionalDataAndProperties(details, exception, lineStart, isOuterMostException);

                // A custom trace and the runtime trace can both be printed, each under its own
                // StackTrace header.
                var exceptionWithCustomStackTrace = exception as IExceptionWithCustomStackTrace;
                if (exceptionWithCustomStackTrace != null && !string.IsNullOrEmpty(exceptionWithCustomStackTrace.StackTrace))
                {
                    AppendSectionHeader(details, "StackTrace", lineStart);
                    details.Append(lineStart);
                    details.AppendLine(exceptionWithCustomStackTrace.StackTrace);
                    details.AppendLine();
                }

                if (!string.IsNullOrEmpty(exception.StackTrace))
                {
                    AppendSectionHeader(details, "StackTrace", lineStart);
                    details.Append(lineStart);
                    details.AppendLine(exception.StackTrace);
                    details.AppendLine();
                }
            }
            catch (Exception e)
            {
                details.AppendLine(NextExceptionSeparator);
                details.AppendLine("An Exception occurred during dump. Dump is canceled.");
                details.AppendLine(e.Message);
                details.AppendLine(Separator);
            }
        }

        private static void AppendInnerExceptionHeader([NotNull] this StringBuilder details, [NotNull] string headerText, [NotNull] string lineStart)
        {
            details.AppendLine();
            details.AppendLine($"{lineStart}*{NextExceptionSeparator}");
            details.AppendLine($"{lineStart}* {headerText}");
            details.AppendLine($"{lineStart}*{NextExceptionSeparator}");
        }

        private static void AppendSectionHeader([NotNull] this StringBuilder details, [NotNull] string sectionName, [NotNull] string lineStart)
        {
            details.AppendLine($"{lineStart}+{Separator}");
            details.AppendLine($"{lineStart}| {sectionName}");
            details.AppendLine($"{lineStart}+{Separator}");
        }

        private static void AddFrameworkExceptionDetails(StringBuilder details, Exception ex, string lineStart)
        {
            string id = GetId(ex);
            // Because GetId falls back to a hash-based id, an empty id appears only when id lookup
            // fails.
            if (!string.IsNullOrEmpty(id))
            {
                details.Append(lineStart);
                details.Append(ExceptionIdPrefix);
                details.AppendLine(id);
            }
        }

        /// <summary>Adds the exception prolog to the exception details.</summary>
        /// <param name="exceptionTraceAndSendInformation">The exception trace and send information.</param>
        /// <param name="details">The exception details.</param>
        private static void AddProlog([NotNull] ExceptionTraceAndSendInformation exceptionTraceAndSendInformation, [NotNull] StringBuilder details)
        {
            // Throws if the exception is missing. GetAllDetails has already returned early in that
            // case, and any throw here would be caught by its try block.
            Guard.ArgumentMemberNotNull(exceptionTraceAndSendInformation.Exception, "exceptionTraceAndSendInformation", "Exception");
            var cultureInfo = CultureInfo.CurrentCulture;

            details.AppendLine();
            details.AppendLine(NextExceptionSeparator);
            details.Append(exceptionTraceAndSendInformation.ApplicationName);
            details.AppendLine(" Exception - Message");

            // The prolog shows the id and message of the most informative exception in the chain,
            // not of the outer one.
            var exception = GetHighestPriorityException(exceptionTraceAndSendInformation.Exception);

            // The time and culture name are formatted with the current culture, so the report's
            // formatting follows the user's locale.
            details.AppendFormat(cultureInfo, "{0}    Platform Target: {1} {2}", DateTime.Now.ToString(cultureInfo), PlatformTarget, cultureInfo.Name);
            details.AppendLine();
            details.AppendFormat(cultureInfo, "{0}    {1}", EnvironmentTokens.SolveriaVersionString, EnvironmentTokens.DotNetVersionString);
            details.AppendLine();
            details.AppendFormat(
                cultureInfo,
                "Trigger: {0}    Modus: {1}    DisplayStyle: {2}",
                exceptionTraceAndSendInformation.Trigger,
                exceptionTraceAndSendInformation.IsUnhandledException ? "Unhandled" : "Normal",
                exception.GetExceptionDisplayStyle());
            details.AppendLine();
            details.AppendFormat(cultureInfo, "InstanceId: {0}", exception.GetInstanceId());
            details.AppendLine();
            details.AppendLine();
            details.Append(ExceptionIdPrefix);
            details.AppendLine(GetId(exception));
            details.AppendLine(exception.Message);
            details.AppendLine();
            details.AppendLine(NextExceptionSeparator);
        }

        [NotNull]
        private static string GetExtendedStackTrace()
        {
            bool includeLineNumbers = ExtendedStackTracesWithLineNumbersToggle.IsSet();

            try
            {
                var stackTrace = new StackTrace(includeLineNumbers);
                // The loop skips frames whose type is in this namespace or in the exception
                // dialog, so the trace starts at the first caller outside the reporting code. A
                // frame with no declaring type also ends the skipping. If every frame is skipped,
                // the full trace is returned.
                for (var i = 0; i < stackTrace.FrameCount; i++)
                {
                    Type declaringType = stackTrace.GetFrame(i)
                                                   .GetMethod()
                                                   .DeclaringType;
                    if (declaringType == null)
                    {
                        // The new StackTrace is built one frame deeper than this one, yet index i
                        // still lines up with the first frame to keep, because this method's own
                        // frame is skipped in both traces.
                        return new StackTrace(i, includeLineNumbers).ToString();
                    }

                    if (declaringType.Namespace != DiagnosticsNamespace && declaringType.FullName
                            ?.StartsWith("Torderel.Framework.Windows.Forms.ExceptionInfoDialog", StringComparison.Ordinal) == false)
                    {
                        return new StackTrace(i, includeLineNumbers).ToString();
                    }
                }

                return stackTrace.ToString();
            }
            catch
            {
                // An empty trace is returned on failure, because this is called from the
                // first-chance handler, where throwing must be avoided.
                return "";
            }
        }

        [CanBeNull]
        private static string GetFirstAvailableHelpLink([NotNull] Exception exception)
        {
            if (!string.IsNullOrEmpty(exception.HelpLink))
            {
                return exception.HelpLink;
            }

            var innerException = exception.InnerException;
            return innerException != null ? GetFirstAvailableHelpLink(innerException) : null;
        }

        private static string GetFirstAvailableMessage([NotNull] Exception exception)
        {
            if (!string.IsNullOrEmpty(exception.Message))
            {
                return exception.Message;
            }

            var innerException = exception.InnerException;
            return innerException != null ? GetFirstAvailableMessage(innerException) : string.Empty;
        }

        private static bool IsNextHigher(
            ExceptionMessagePriority highestPriority,
            [NotNull] Exception highest,
            ExceptionMessagePriority nextPriority,
            [NotNull] Exception next)
        {
            // A candidate beats the current best only with a strictly higher priority, or with
            // equal priority when the current best has a blank message and the candidate does not.
            // Ties between two non-blank messages keep the earlier one, so outer or earlier-listed
            // exceptions win over later ones of the same rank.
            return highestPriority < nextPriority || highestPriority == nextPriority && string.IsNullOrWhiteSpace(highest.Message) && !string.IsNullOrWhiteSpace(next.Message);
        }
    }
}
