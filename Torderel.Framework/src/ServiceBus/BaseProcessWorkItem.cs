using System;
using System.Globalization;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// WorkItem for business process. All Logic is to implemented in BusinessProcessSteps which are wired up by a call of <see cref="WireUp"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class BaseProcessWorkItem : WorkItem, IBusinessProcess
    {
        #region Properties

        [ServiceDependency]
        public ITypeCatalog TypeCatalog { get; set; }

        [ServiceDependency]
        public IMessenger Messenger { get; set; }

        [ServiceDependency]
        public ISessionManagement SessionManager { get; set; }

        private IProcessStep FirstStep { get; set; }

        #endregion Properties

        /// <summary>
        ///     WireUp through basic implementation for all business processes. Determines
        ///     the first step, appends the individual process and appends the teminator step.
        /// </summary>
        public void WireUp()
        {
            using (var ts = new TraceScope(RttProcessEngineComponent.RttProcessStepsWireUpModule.Default,
                                           GetType().FullName))
            {
                // The step chain always starts with the type registered as "ProcessInitiator"; a
                // missing registration fails here before any step is built.
                Type firstConcreteStepType = TypeCatalog.GetRegisteredType("ProcessInitiator");
                FirstStep = (IProcessStep)WorkItems.AddNew(firstConcreteStepType);

                // Subclasses extend the chain from the initiator and return its last step, so the
                // terminator is attached after their steps.
                IProcessStep dominatingStep = AddProcessSteps(FirstStep);

                Type terminatorType = TypeCatalog.GetRegisteredType("ProcessTerminator");
                // The terminator is linked last, after all process-specific steps, so every chain
                // ends with it.
                dominatingStep.Follower = (IProcessStep)WorkItems.AddNew(terminatorType);
                ts.Done();
            }
        }

        /// <summary>
        ///     Appends business process steps - will be called from <see cref="WireUp"/>.
        ///     Append the new step to the nexus by assignment:
        ///     firstStep.Follower = newStep;
        ///     Or you can use <see cref="AppendStep"/>.
        /// </summary>
        /// <param name="firstStep">first step to build nexus</param>
        /// <returns>first step - or the dominating step of newly created nexus</returns>
        protected virtual IProcessStep AddProcessSteps(IProcessStep firstStep)
        {
            return firstStep;
        }

        #region Repository

        public IRepository Repository { get; set; }

        /// <summary>
        ///     Returns the response data for the current process. Only use this for creation purposes.
        ///     Call <see cref="ExecuteProcess"/> on session to start the process.
        /// </summary>
        [NotNull]
        protected Request CurrentRequest
        {
            get
            {
                return Repository.GetSingularContent<Request>();
            }
        }

        #endregion Repository

        /// <summary>
        ///     The first step of a session workitem returns the request. The session workitem
        ///     processes all steps.
        /// </summary>
        public void ExecuteProcess(object ticket)
        {
            var ack = (Acknowledgement)ticket;
            // The request is marked as processing before the client hears "Processing", so the
            // state and the notification agree.
            CurrentRequest.SetProcessing();
            Inform(ack, NotificationType.Processing);

            using (var ts = new TraceScope(RttProcessEngineComponent.RttExecuteProcessModule.Default, ack.ProcessName + "->" + ack.SessionId))
            {
                // The work item is started before the first step runs.
                Run();
                // Steps on this thread read the session id from the "ThreadSession" slot through
                // SessionUtilities2.GetSessionId instead of the WCF header.
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("ThreadSession"), ack.SessionId);
                try
                {
                    FirstStep.Execute(ack);
                    Inform(ack, NotificationType.Done);
                }
                catch (OutOfMemoryException) { throw; }
                catch (AccessViolationException) { throw; }
                catch (System.Runtime.InteropServices.SEHException) { throw; }
                catch (Exception ex)
                {
                    // A work item already terminated during the steps returns here without marking
                    // the request failed or storing a result, and skips the Terminate call below.
                    if (this.Status.Equals(WorkItemStatus.Terminated))
                    {
                        ts.Done();
                        return;
                    }
                    ts.Error(ex);
                    // SetErroneous only takes effect while the request is still processing, so a
                    // request already stopped or failed keeps its state.
                    CurrentRequest.SetErroneous(ex);
                    Inform(ack, CurrentRequest.RequestState, string.Format(CultureInfo.InvariantCulture, "Step {0} failed with message={1}", ack.ProcessName, ex.Message));
                    // The failed request is stored so the client can fetch it through the session.
                    SessionManager.StoreResult(ack, CurrentRequest);
                }
                // Reached after success or a handled failure; the work item is terminated once per
                // execution.
                Terminate();
                ts.Done();
            }
        }

        /// <summary>
        ///     Informs client about the state of the process using the messenger-service.
        /// </summary>
        [ContractAnnotation("ticket:null => halt")]
        protected void Inform([NotNull] Acknowledgement ticket, NotificationType noteType, string additionalMessage)
        {
            Guard.ArgumentNotNull(ticket, "Acknowledgement");
            // Example: a subclass named OrderProcess with message "done" gives "OrderProcess
            // done".
            string message = string.Format(CultureInfo.InvariantCulture, "{0} {1}", GetType().Name, additionalMessage);
            Tracer.Information("ServiceBus.Process", GetFormattedString("ServiceBus.Process", ticket.Ticket, message));
            var not = ticket.CreateNotification(noteType, message);
            Messenger.EnqueueNotification(not);
        }

        [ContractAnnotation("ticket:null => halt")]
        protected void Inform([NotNull] Acknowledgement ticket, NotificationType noteType)
        {
            Inform(ticket, noteType, string.Empty);
        }

        /// <summary>
        /// Returns the new step, so calls can be chained: AppendStep(AppendStep(first, a), b).
        /// </summary>
        [ContractAnnotation("previousStep:null => halt; newStep:null => null")]
        protected IProcessStep AppendStep([NotNull] IProcessStep previousStep, IProcessStep newStep)
        {
            Guard.ArgumentNotNull(previousStep, "IProcessStep");
            previousStep.Follower = newStep;
            return previousStep.Follower;
        }

        protected override void Dispose(bool disposing)
        {
            // The repository is disposed here because this work item holds it; it is then cleared
            // so later access fails on null.
            if (Repository != null)
            {
                Repository.Dispose();
            }
            Repository = null;
            Messenger = null;
            base.Dispose(disposing);
        }

        private static string GetFormattedString(string category, string ticketId, string message)
        {
            // Example: ticket "T1" on managed thread 7 named "Worker" gives "Ticket:T1
            // Thread:[07,Worker] ServiceBus.Process msg".
            return String.Format(CultureInfo.InvariantCulture, "Ticket:{0} Thread:[{1:00},{4}] {2} {3}",
                                 ticketId ?? "",
                                 System.Threading.Thread.CurrentThread.ManagedThreadId,
                                 category,
                                 message,
                                 System.Threading.Thread.CurrentThread.Name);
        }
    }
}
