using System;
using System.Diagnostics;
using Torderel.Framework.WorkItemModel;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Collection of methods to show notifications raised by the exception hander.
    /// </summary>
    /// <seealso cref="ExceptionNotificationRoles">
    /// ExceptionNotificationRoles.FallbackNotifier Fallback notifier for other roles.
    /// ExceptionNotificationRoles.NonInteractive Will be supported by AC 8.1.
    /// ExceptionNotificationRoles.Localhost Will be supported by AC 8.1.
    /// </seealso>
    public static class ExceptionNotification
    {
        private const string DefaultFallbackNotifierTypeName = "Torderel.Framework.Windows.Forms.Exceptions.FallbackExceptionNotifier";
        private const string DefaultFallbackNotifierAssemblyName = "Torderel.Framework.Windows.Forms";

        /// <summary>
        /// Null until first read or set; the getter fills in the default lazily.
        /// </summary>
        private static string assemblyQualifiedFallbackNotifierTypeName;

        /// <summary>
        /// For internal use only.
        /// Uses type name of Torderel.Framework.Windows.Forms.Exceptions.FallbackExceptionNotifier by default.
        /// Can be overridden by the GUI library for Windows binaries.
        /// </summary>
        public static string AssemblyQualifiedFallbackNotifierTypeName
        {
            get
            {
                // Setting null brings back the default on the next read.
                return assemblyQualifiedFallbackNotifierTypeName
                       ?? (assemblyQualifiedFallbackNotifierTypeName = GetDefaultAssemblyQualifiedTypeName());
            }

            set
            {
                assemblyQualifiedFallbackNotifierTypeName = value;
            }
        }

        /// <summary>
        /// Builds the default name by reusing this assembly's qualified name, so version, culture
        /// and public key token carry over to the GUI assembly name.
        /// </summary>
        private static string GetDefaultAssemblyQualifiedTypeName()
        {
            var type = typeof(ExceptionNotification);
            var assemblyName = type.Assembly.GetName();
            var typeName = type.AssemblyQualifiedName;

            // With no qualified name nothing is replaced and the name is returned unchanged.
            if (!string.IsNullOrEmpty(typeName) && type.FullName != null)
            {
                // The type name is replaced before the assembly name; the reverse order could
                // change text inside the type name, since it begins with a prefix of the assembly
                // name.
                typeName = typeName.Replace(type.FullName, DefaultFallbackNotifierTypeName);
                // Every match is replaced, so any other text in the qualified name equal to this
                // assembly's simple name would change too.
                typeName = typeName.Replace(assemblyName.Name, DefaultFallbackNotifierAssemblyName);
            }

            return typeName;
        }

        private static IExceptionNotifier notifier;

        /// <summary>
        /// Gets the notifier.
        /// </summary>
        /// <value>
        /// The notifier.
        /// </value>
        /// <remarks>
        /// Only for internal use: Will be replaced by Involved roles.
        /// </remarks>
        public static IExceptionNotifier Notifier
        {
            get
            {
                // Creation is tried again on each read while it keeps failing, because a failure
                // leaves the field null.
                if (notifier == null)
                {
                    // Try to set the default Fallback Notifier
                    try
                    {
                        // Type.GetType returns null when the GUI assembly cannot be found, so a
                        // non-GUI host ends up with no notifier rather than an error.
                        var notifierType = System.Type.GetType(AssemblyQualifiedFallbackNotifierTypeName);
                        if (notifierType != null)
                        {
                            // A type that does not implement IExceptionNotifier gives null through
                            // "as".
                            notifier = Activator.CreateInstance(notifierType) as IExceptionNotifier;
                        }
                    }
                    // "Caught" allowed
                    // It's important to catch all exceptions.
                    // Otherwise infinite loops may happen later.
                    catch
                    {
                        // Any failure while loading or constructing leaves the notifier null, so
                        // callers fall back to Fail.
                        notifier = null;
                    }
                }
                return notifier;
            }
            set
            {
                notifier = value;
            }
        }

        /// <summary>
        /// Notifies according to the respective exception handling.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="message">The message.</param>
        /// <param name="workItem">The work item.</param>
        /// <param name="isUnhandled">if set to <c>true</c> [is unhandled].</param>
        /// <seealso cref="Write(string, System.Exception, WorkItem, string, bool)">
        /// ExceptionNotificationRole.FallbackNotifier
        /// </seealso>
        public static void Write(string caption, string message,
            WorkItem workItem = null, bool isUnhandledException = false)
        {
            // Notifier is read twice; the getter returns the cached instance on the second read
            // after the first one succeeds.
            if (Notifier != null)
            {
                Notifier.Write(caption, message, workItem, isUnhandledException);
            }
            // This is a fallback functionality of normal default notification for non UI libraries because of design
            // which now not working in releases < AC 9.0.3
            else
            {
                // Without a notifier the message is shown through the debug assert dialog.
                Fail(caption, message);
            }
        }

        /// <summary>
        /// Notifies according to the respective exception handling.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="ex">The exception.</param>
        /// <param name="workItem">The work item.</param>
        /// <param name="appendix">The appendix.</param>
        /// <param name="isUnhandled">if set to <c>true</c> [is unhandled].</param>
        /// <seealso cref="Write(ExceptionTraceAndSendInformation)">
        /// ExceptionNotificationRoles.FallbackNotifier
        /// </seealso>
        [Obsolete("Use Write(ExceptionTraceAndSendInformation) instead.")]
        public static void Write(string caption, System.Exception ex,
            WorkItem workItem, string appendix, bool isUnhandled)
        {
            // The old overload always uses the Automatic trigger, whatever the caller used before.
            Write(new ExceptionTraceAndSendInformation
            {
                Exception = ex,
                ApplicationName = caption,
                IsUnhandledException = isUnhandled,
                WorkItem = workItem,
                ExceptionReportAppendix = appendix,
                Trigger = TriggerForSendingExceptionInformation.Automatic
            });
        }

        /// <summary>
        /// Notifies according to the respective exception handling.
        /// </summary>
        /// <param name="exceptionTraceAndSendInformation">the ExceptionTraceAndSendInformation with all needed information.</param>
        public static void Write([NotNull] ExceptionTraceAndSendInformation exceptionTraceAndSendInformation)
        {
            // Despite the NotNull annotation, null input or null exception returns quietly, as the
            // method runs inside exception handling.
            if (exceptionTraceAndSendInformation?.Exception == null)
            {
                return;
            }

            // With a notifier present, tracing and wrapping below are left entirely to the
            // notifier.
            if (Notifier != null)
            {
                Notifier.Write(exceptionTraceAndSendInformation.ApplicationName, exceptionTraceAndSendInformation.Exception,
                               exceptionTraceAndSendInformation.WorkItem,
                               exceptionTraceAndSendInformation.ExceptionReportAppendix,
                               exceptionTraceAndSendInformation.IsUnhandledException);
                return;
            }

            string message;
            try
            {
                // In case of exceptions within exception handling it is better to ignore them.
                var exceptionFromWrapper = ExceptionBeautifier.WrapException(FrameworkExceptionDetails.GetHighestPriorityException(exceptionTraceAndSendInformation.Exception), exceptionTraceAndSendInformation.Exception) as System.Exception;
                if (exceptionFromWrapper != null)
                {
                    exceptionTraceAndSendInformation.Exception = exceptionFromWrapper;
                }
                // These settings overwrite the caller's values on the passed object, so the caller
                // sees the changed Trigger and flags afterwards.
                exceptionTraceAndSendInformation.Trigger = TriggerForSendingExceptionInformation.Automatic;
                exceptionTraceAndSendInformation.IncludeExpensiveInformation = true;
                // Tracing runs before the details are built, so the details reflect the already
                // changed information object.
                Tracer.ForceDefaultExceptionTraceAndSend(exceptionTraceAndSendInformation);

                message = FrameworkExceptionDetails.GetAllDetails(exceptionTraceAndSendInformation);
            }
            catch
            {
                // If wrapping, tracing or building the details fails, only the plain message is
                // shown; the exception might already have been replaced.
                message = exceptionTraceAndSendInformation.Exception.Message;
            }

            Fail(exceptionTraceAndSendInformation.ApplicationName, message);
        }

        /// <summary>
        /// This is a fallback functionality of normal default notification for non UI libraries because of design
        /// which now not working in releases lower then AC 9.0.3
        /// </summary>
        public static void Fail(string caption, string message)
        {
            try
            {
                // Manually add DefaultTraceListener because Windows does not already have a UI dependency, which would normally trigger the assert.
                using (var messageBoxListener = new DefaultTraceListener()) { messageBoxListener.AssertUiEnabled = true; messageBoxListener.Fail(caption, message); }
            }
            catch
            {
                // this catch is necessary because there may not any UI which could show the exception.
            }
        }
    }
}
