/*
 * Tracks a request's lifecycle as a small state machine over NotificationType, gathering result
 * objects and process messages. SetProcessing opens the cycle, SetStopped and SetErroneous only
 * act while processing, and SetFinished maps the current state to one of three finished states.
 * IsStopped and IsErroneous accept both the live and the finished variant of their state, so they
 * give the same answer before and after SetFinished. ToString shows the fail message for failed
 * states and the list counts otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
    [DataContract(Namespace = "http://xml.contracts.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class Request : BusinessObject
    {
        public Request()
        {
            // Both lists start empty here and are only filled in place, since their setters are
            // private and nothing else assigns them.
            Result = new List<BusinessObject>();
            ProcessMessages = new List<string>();
        }

        public Notification Notification { get; set; }

        public NotificationType RequestState { get; private set; }

        /// <summary>
        /// Only Fail is excluded, so a stopped or already finished request, FinishedFailed
        /// included, is moved back to Processing.
        /// </summary>
        public void SetProcessing()
        {
            // A failed request is never moved back to processing.
            if (RequestState != NotificationType.Fail)
            {
                RequestState = NotificationType.Processing;
            }
        }

        public bool IsProcessing()
        {
            return RequestState == NotificationType.Processing;
        }

        public void SetStopped(string message)
        {
            // Stop is recorded only while processing; otherwise the message is dropped as well.
            if (IsProcessing())
            {
                ProcessMessages.Add(message);
                RequestState = NotificationType.Stopped;
            }
        }

        public bool IsStopped()
        {
            return RequestState == NotificationType.Stopped || RequestState == NotificationType.FinishedStopped;
        }

        /// <summary>
        /// Outside processing the exception is discarded, so an error reported after stop or finish
        /// leaves both state and ReceivedException unchanged.
        /// </summary>
        public void SetErroneous(Exception exception)
        {
            if (IsProcessing())
            {
                ReceivedException = exception;
                RequestState = NotificationType.Fail;
            }
        }

        public bool IsErroneous()
        {
            return RequestState == NotificationType.Fail || RequestState == NotificationType.FinishedFailed;
        }

        public void SetFinished()
        {
            if (IsProcessing())
            {
                // While processing, any entry in Result counts as FinishedSucceed and an empty
                // result as FinishedFailed.
                RequestState = ContainsData() ? NotificationType.FinishedSucceed : NotificationType.FinishedFailed;
            }
            else if (IsStopped())
            {
                // Finishing keeps the stopped outcome, so IsStopped still returns true afterwards.
                RequestState = NotificationType.FinishedStopped;
            }
            else
            {
                // Fail, an earlier finished state or the initial state all end as FinishedFailed.
                RequestState = NotificationType.FinishedFailed;
            }
        }

        [CanBeNull]
        public Exception ReceivedException { get; set; }

        public string FailMessage
        {
            get
            {
                // Fixed text covers failures without an exception, such as an empty result
                // finished as FinishedFailed.
                return ReceivedException == null ? "No Exception given!" : ReceivedException.Message;
            }
        }

        /// <summary>
        ///     List of results of the process step
        /// </summary>
        public IList<BusinessObject> Result { get; private set; }

        /// <summary>
        ///     List of messages. Session starts with state "Processing" and
        ///     <see cref="ProcessMessages" /> are empty.
        /// </summary>
        public IList<string> ProcessMessages { get; private set; }

        public bool ContainsData()
        {
            return Result.Count != 0;
        }

        public override string ToString()
        {
            string failMessageText = string.Format(CultureInfo.InvariantCulture, "Fail message={0}", FailMessage);
            // Plural suffixes follow the counts: one message and no results give "1 process
            // message and 0 results".
            string messagesResults =
                string.Format(CultureInfo.InvariantCulture, "{0} process message{1} and {2} result{3}",
                              ProcessMessages.Count, ProcessMessages.Count == 1 ? "" : "s", Result.Count,
                              Result.Count == 1 ? "" : "s");
            // Fail and FinishedFailed show the fail message instead of the counts.
            return string.Format(CultureInfo.InvariantCulture, "Request Id={0} in State={1} {2}",
                                 Id, RequestState,
                                 RequestState == NotificationType.Fail || RequestState == NotificationType.FinishedFailed
                                ? failMessageText
                                : messagesResults);
        }
    }
}
