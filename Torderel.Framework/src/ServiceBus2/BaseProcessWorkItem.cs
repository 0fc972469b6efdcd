using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus2
{
    /// <summary>
    /// Default implementation of a base process work item
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class BaseProcessWorkItem : Torderel.Framework.WorkItemModel.WorkItem, Torderel.Framework.ServiceBus.IBusinessProcess
    {
        private Torderel.Framework.Collections.ITypeCatalog typeCatalog;
        private Torderel.Framework.ServiceBus.IMessenger messenger;
        private IRepository repository;
        private ISessionManagement sessionManagement;
        /// <summary>
        /// Gets the typed-value entry for a instance of Messenger
        /// </summary>
        public Torderel.Framework.ServiceBus.IMessenger Messenger
        {
            get
            {
                // Resolved on first use and cached; later changes to the service collection are
                // not picked up.
                return this.messenger ?? (this.messenger = this.Services.Get<Torderel.Framework.ServiceBus.IMessenger>(true));
            }
        }
        /// <summary>
        /// Gets the typed-value entry for a instance of Repository
        /// </summary>
        public IRepository Repository
        {
            get
            {
                if (this.repository == null)
                {
                    // The repository is registered as the IRepository service before the field is
                    // set. If Services.Add throws, the finally block disposes the unregistered
                    // instance. Setting the local variable to null marks that ownership has passed
                    // to the service collection.
                    RepositoryNew repositoryImpl = null;
                    try
                    {
                        repositoryImpl = new RepositoryNew();
                        this.Services.Add(typeof(IRepository), repositoryImpl);
                        this.repository = repositoryImpl;

                        repositoryImpl = null;
                    }
                    finally
                    {
                        if (repositoryImpl != null)
                        {
                            repositoryImpl.Dispose();
                        }
                    }
                }

                return this.repository;
            }
        }
        /// <summary>
        /// Gets the typed-value entry for a instance of TypeCatalog
        /// </summary>
        public Torderel.Framework.Collections.ITypeCatalog TypeCatalog
        {
            get
            {
                return this.typeCatalog ?? (this.typeCatalog = this.Services.Get<Torderel.Framework.Collections.ITypeCatalog>());
            }
        }
        /// <summary>
        /// Gets the typed-value entry for a instance of ISessionManagement
        /// </summary>
        public ISessionManagement SessionManager
        {
            get
            {
                return this.sessionManagement ?? (this.sessionManagement = this.Services.Get<ISessionManagement>(true));
            }
        }
        /// <summary>
        /// Gets the current Request ticket
        /// </summary>
        protected Torderel.Framework.ServiceBus.Request CurrentRequest
        {
            get
            {
                return this.Repository.GetSingularContent<Torderel.Framework.ServiceBus.Request>();
            }
        }
        /// <summary>
        /// Gets or sets the first step in the process. It is get assigned in
        /// the Wireup method.
        /// </summary>
        private IProcessStep FirstStep { get; set; }

        /// <summary>
        /// Raised when the process work item is terminated or disposed, before its
        /// objects are torn down.
        /// </summary>
        public event EventHandler LastOrders;

        /// <summary>
        /// Gives the last orders before the work item itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.LastOrders?.Invoke(this, EventArgs.Empty);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// This is the actual invocation of a process. This methods wraps the 
        /// initializing code which sets the <see cref="Request"/> to processing 
        /// and invokes the first step of the process.
        /// </summary>
        /// <param name="ticket">An acknowledgment object containing information about the process in question</param>
        /// <exception cref="System.OutOfMemoryException">Thrown if OutOfMemory.</exception>
        /// <exception cref="System.NullReferenceException">Thrown if any ArgumentNull.</exception>
        /// <exception cref="System.InvalidCastException">Thrown if ticket type is wrong.</exception>
        public void ExecuteProcess(object ticket)
        {
            // A ticket of the wrong type throws InvalidCastException here, before the request
            // state is changed or any notification is sent.
            Acknowledgement instruction = (Acknowledgement)ticket;
            // The Request must already be stored in the repository; otherwise CurrentRequest
            // throws before processing starts.
            CurrentRequest.SetProcessing();
            this.Inform(instruction, NotificationType.Processing);
            using (TraceScope traceScope = new TraceScope(
                Torderel.Framework.ServiceBus.RttProcessEngineComponent.RttExecuteProcessModule.Default,
                instruction.ProcessName + "->" + instruction.SessionId))
            {
                // trigger base process flowCtrl
                this.Run();

                // store session ID in TLS for later usage
                Thread.SetData(Thread.GetNamedDataSlot("ThreadSession"), instruction.SessionId);

                // Done is only reported when the whole chain returns without an exception.
                try
                {
                    this.FirstStep.Execute(instruction);
                    this.Inform(instruction, NotificationType.Done);
                }
                catch (OutOfMemoryException)
                {
                    // Out-of-memory, access-violation and SEH exceptions are rethrown at once, so
                    // no error notification is sent, no result is stored and Terminate does not
                    // run.
                    throw;
                }
                catch (AccessViolationException)
                {
                    throw;
                }
                catch (SEHException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // If the work item completed while the chain was failing, the exception is
                    // swallowed silently: no error notification is sent and Terminate is skipped.
                    if (this.Status.Equals(WorkItemStatus.Completed))
                    {
                        traceScope.Done();
                        return;
                    }

                    traceScope.Error(ex);

                    // Notify interested Listener of failure
                    this.CurrentRequest.SetErroneous(ex);
                    // The notification carries the request state as it stands after SetErroneous.
                    this.Inform(
                        instruction,
                        this.CurrentRequest.RequestState,
                        string.Format(
                            CultureInfo.InvariantCulture,
                        "Step {0} failed with message={1}",
                            instruction.ProcessName,
                            ex.Message));

                    // store result in session
                    this.SessionManager.StoreResult(instruction, this.CurrentRequest);
                }

                // terminate anyway
                this.Terminate();
                // Reached both on success and after a handled failure, so Terminate runs in both
                // cases.
                traceScope.Done();
            }
        }
        /// <summary>
        /// Default implementation for Base Processes only. This method performs a chain of responsibility pairing with each introduced process step.
        /// Furthermore, this section allows adding extra work, for instance finalizing an imminent request etc.
        /// </summary>
        public void WireUp()
        {
            using (TraceScope traceScope = new TraceScope(
                Torderel.Framework.ServiceBus.RttProcessEngineComponent.RttProcessStepsWireUpModule.Default,
                this.GetType().FullName))
            {
                // The handler removes itself when it is raised, so the chain is torn down at most
                // once per subscription.
                this.LastOrders += this.OnLastOrders;

                // obtain the most starting step of every process.
                Type firstStepType = this.TypeCatalog.GetRegisteredType("ProcessInitiator");
                // The arguments must match the (name, work item, repository) constructor of
                // BaseProcessStep.
                object firstStep = Activator.CreateInstance(firstStepType, "ProcessInitiator", this, this.Repository);
                this.FirstStep = (IProcessStep)firstStep;

                // obtain subclassed methods which will add further activities.
                // these steps are defined in the greatest subclassed instance.
                IProcessStep lastStep = this.AddProcessSteps(this.FirstStep);

                // obtain the most ending step of every process.
                Type lastStepType = this.TypeCatalog.GetRegisteredType("ProcessTerminator");
                // The terminator is assigned as the follower of whatever AddProcessSteps returned.
                // That return value must therefore be the tail of the chain, or any steps after it
                // are cut off.
                object lastClass = Activator.CreateInstance(lastStepType, "ProcessTerminator", this, this.Repository);

                // pairing all activities with chain of responsibility
                lastStep.Follower = (IProcessStep)lastClass;

                traceScope.Done();
            }
        }
        /// <summary>
        /// Indicates the last orders for the current process
        /// </summary>
        /// <param name="sender">The current process working item.</param>
        /// <param name="e">none</param>
        private void OnLastOrders(object sender, EventArgs e)
        {
            // The handler is unsubscribed first so that a repeated LastOrders raise does not run
            // the teardown again.
            this.LastOrders -= this.OnLastOrders;

            if (this.FirstStep != null)
            {
                IProcessStep currentStep = this.FirstStep;
                // FirstStep is cleared before disposing, so ExecuteProcess or a re-entrant call
                // never reaches disposed steps through it.
                this.FirstStep = null;
                
                while (currentStep != null)
                {
                    IProcessStep temp = currentStep;
                    // The follower is read before the step is disposed, because disposing may
                    // release the link.
                    currentStep = temp.Follower;

                    IDisposable disposeCurrentStep = temp as IDisposable;
                    if (disposeCurrentStep != null)
                    {
                        disposeCurrentStep.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Default implementation only. This method adds some optional process steps to the first, given step.
        /// </summary>
        /// <param name="firstStep">
        /// The aforementioned first step of the immanent process.
        /// </param>
        /// <returns>
        /// An input step which is positioned after <paramref name="firstStep"/>.
        /// </returns>
        /// <remarks>
        /// Typically, the process is extended by at least some vital parts, either of which support the progress of actual data.
        /// Subclassed processes are expected to override this method in order to append some scenario-specific functionality.
        /// </remarks>
        protected virtual IProcessStep AddProcessSteps(IProcessStep firstStep)
        {
            // This function is to be overwritten in the actual implementation 
            // of derived process.
            return firstStep;
        }
        /// <summary>
        /// This method provides a facility to build up object chains which connect predecessor and follower. The first 
        /// instance should be part of <paramref name="previousStep"/>. While the latter step is assumed to re-
        /// spond as the next step in the processes sequence.
        /// </summary>
        /// <param name="previousStep">The given instance of the current step.</param>
        /// <param name="newStep">The follower of the given instance.</param>
        /// <returns>Returns the <paramref name="newStep"/>.</returns>
        /// <exception cref="System.NullReferenceException">
        /// Thrown if Argument(s) are null.
        /// </exception>
        protected IProcessStep AppendStep(IProcessStep previousStep, IProcessStep newStep)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(previousStep, "previousStep");

            // A null newStep is accepted and ends the chain at previousStep.
            previousStep.Follower = newStep;

            return previousStep.Follower;
        }
        /// <summary>
        /// Responsible for delivering inform messages on the process progress
        /// </summary>
        /// <param name="ticket">the acknowledgment defining the current data model</param>
        /// <param name="noteType">the state of the process</param>
        /// <param name="additionalMessage">an additional message to provide some background information</param>
        protected void Inform(Acknowledgement ticket, NotificationType noteType, string additionalMessage)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(ticket, "ticket");

            // With an empty additional message the result is the type name followed by a space,
            // for example "OrderProcess ".
            string contextMessage = string.Format(CultureInfo.InvariantCulture, "{0} {1}", this.GetType().Name, additionalMessage);
            Torderel.Framework.Diagnostics.Tracer.Information("ServiceBus.Process", GetFormattedString("ServiceBus.Process", ticket.Ticket, contextMessage));

            Notification platform = ticket.CreateNotification(noteType, contextMessage);
            
            // The notification is queued, not delivered synchronously; this overload is used for
            // both progress and failure reports.
            this.Messenger.EnqueueNotification(platform);
        }
        /// <summary>
        /// Responsible for delivering inform messages on the process progress
        /// </summary>
        /// <param name="ticket">the acknowledgment defining the current data model</param>
        /// <param name="noteType">the state of the process</param>
        protected void Inform(Acknowledgement ticket, NotificationType noteType)
        {
            this.Inform(ticket, noteType, string.Empty);
        }
        /// <summary>
        /// Provides a formatting output string for trace statements
        /// </summary>
        /// <param name="category">Indicates the current trace category</param>
        /// <param name="ticketId">The ticket id used by the current process</param>
        /// <param name="message">The message to trace</param>
        /// <returns>A formated string providing a Process engine details</returns>
        private static string GetFormattedString(string category, string ticketId, string message)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "Ticket:{0} Thread:[{1:00},{4}] {2} {3}",
                ticketId ?? string.Empty,
                Thread.CurrentThread.ManagedThreadId,
                category,
                message,
                Thread.CurrentThread.Name);
        }
    }
}
