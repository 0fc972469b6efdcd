using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Torderel.Framework.WorkItemModel;
using AppDomain = System.AppDomain;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Used to hold detailed exception tracing and sending information.
    /// </summary>
    public sealed class ExceptionTraceAndSendInformation
    {
        /// <summary>
        /// Gets or set additional information should be included in exception report. These information may contain personal identifiable information and will not be sent.
        /// </summary>
        public bool IncludeInformationNotToBeSent { get; set; } = true;

        /// <summary>
        /// Gets or set if expensive information should be included in the exception report. <Note>This can trigger delay in processing.</Note>
        /// </summary>
        public bool IncludeExpensiveInformation { get; set; }

        /// <summary>
        /// Gets or sets if unhandled exception.
        /// </summary>
        public bool IsUnhandledException { get; set; }

        /// <summary>
        /// Gets or sets the exception should be trace and maybe sent.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Gets or sets the Windows NT Security Identifier (SID). Example S-1-5-21-3623811015-3361044348.
        /// </summary>
        [CanBeNull]
        public string Sid { get; set; }

        /// <summary>
        /// Gets or sets additional information that are contained in a string that should be contained in the exception report together with the exception. Will be sent but not previewed.
        /// </summary>
        public string ExceptionReportAppendix { get; set; }

        /// <summary>
        /// Gets or sets additional information that are contained in a string that should be contained in the exception report together with the exception. Will not be sent nor previewed.
        /// Use this property to SKIP sensitive data by default and no explicit interaction with the user has happened.
        /// </summary>
        public string ExceptionReportAppendixExcludedFromAutoSend { get; set; }

        /// <summary>
        /// Used to get or set if the exception should be sent. <Note>This can trigger delay in processing.</Note>
        /// </summary>
        public TriggerForSendingExceptionInformation Trigger { get; set; } = TriggerForSendingExceptionInformation.Silent;

        /// <summary>
        /// Gets or sets a value indicating whether to ensures the waiting for send complete.
        /// </summary>
        public bool WaitForSendToComplete { get; set; }

        /// <summary>
        /// Used to get or set the name of the application. Example 'WinAC.exe'.
        /// </summary>
        [NotNull]
        public string ApplicationName
        {
            get
            {
                // An empty or null name is replaced by the app domain's friendly name on first
                // read and stored, so the getter never returns null or empty.
                if (string.IsNullOrEmpty(applicationName))
                {
                    applicationName = AppDomain.CurrentDomain.FriendlyName;
                }
                return applicationName;
            }

            set
            {
                // Setting null or empty stores it, but the next read replaces it with the app
                // domain name.
                applicationName = value;
            }
        }

        /// <summary>
        /// Contains UI information for example a string with a serialized Json string with selection states of objects in the GUI together with their unique name.
        /// </summary>
        public string UIContext { get; set; }

        /// <summary>
        /// Gets or sets if exceptions occurred during sending should be presented to end user.
        /// </summary>
        public bool AllowGuiOnSendError { get; set; } = true;

        /// <summary>
        /// Gets or set the current state of the root workitem. Used to determine the root cause of the processing exceptions
        /// </summary>
        public WorkItem WorkItem
        {
            // A null value set here still reads back as the trace manager's root work item; the
            // field keeps null, so the root is read fresh each time.
            get => workItem ?? Tracer.TraceManager.RootWorkItem;

            set
            {
                workItem = value;
            }
        }

        /// <summary>
        /// Gets or sets the service ticket information.
        /// </summary>
        [Obsolete("This information is no longer used. It is filled automatically by using the ExceptionTicketInformation that is contained in the state of the root workitem")]
        public IDictionary<string, string> ServiceTicketInformation { get; set; }

        /// <summary>
        /// Internal flag with no setter in the shown code; its default is false.
        /// </summary>
        internal bool ExceptionWillBeSent { get; set; }

        private string applicationName;

        private WorkItem workItem;
    }
}
