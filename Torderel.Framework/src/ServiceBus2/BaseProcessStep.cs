using System;
using System.Collections.Generic;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus2
{
    /// <summary>
    /// This abstract class implements the default behavior for a process step.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class BaseProcessStep : IProcessStep
    {
        /// <summary>
        /// Resolved from the containing work item's services on first read of LockManager and then
        /// cached for the lifetime of the step.
        /// </summary>
        private Torderel.Framework.ServiceBus.IResourceLockManager lockManager;
        private System.Collections.Generic.IDictionary<string, string> customParameters;
        /// <summary>
        /// method to execute the actual internal logic of the current step.
        /// </summary>
        /// <param name="ticket">
        /// The currently processed acknowledgement. used to obtain the current List{BusinessObject} from the repository
        /// </param>
        protected abstract void ExecuteInternal(Torderel.Framework.ServiceBus.Acknowledgement ticket);
        /// <summary>
        /// method to execute the actual internal rollback of the current step
        /// </summary>
        /// <param name="ticket">
        /// The currently processed acknowledgement. used to obtain the current List{BusinessObject} from the repository
        /// </param>
        protected abstract void RollbackInternal(Torderel.Framework.ServiceBus.Acknowledgement ticket);
        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="name">
        /// The name of the ProcessStep.
        /// </param>
        /// <param name="container">
        /// the containing workitem
        /// </param>
        /// <param name="repository">
        /// The repository.
        /// </param>
        protected BaseProcessStep(string name, Torderel.Framework.WorkItemModel.WorkItem container, Torderel.Framework.ServiceBus.IRepository repository)
        {
            // WireUp creates steps through Activator.CreateInstance with (name, work item,
            // repository), so derived steps must keep a public constructor with this parameter
            // order.
            this.WorkItem = container;
            this.Repository = repository;
            this.StepName = name;
        }
        /// <summary>
        /// Gets the Status of the Process.
        /// </summary>
        public Torderel.Framework.WorkItemModel.WorkItemStatus Status
        {
            get
            {
                return this.WorkItem.Status;
            }
        }
        /// <summary>
        /// Gets the Services.
        /// </summary>
        public Torderel.Framework.ServiceModel.ServiceCollection Services
        {
            get
            {
                return this.WorkItem.Services;
            }
        }
        /// <summary>
        /// Gets the RemoteServices.
        /// </summary>
        [Torderel.Framework.Diagnostics.NotNull()]
        public Torderel.Framework.RemoteServiceModel.RemoteServiceCollection RemoteServices
        {
            get
            {
                return this.WorkItem.RemoteServices;
            }
        }
        /// <summary>
        /// Gets the Root WorkItem.
        /// </summary>
        public Torderel.Framework.WorkItemModel.WorkItem RootWorkItem
        {
            get
            {
                return this.WorkItem.RootWorkItem;
            }
        }
        /// <summary>
        /// Gets the custom parameters from the registration.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, string> CustomParameters
        {
            get
            {
                // Created on first read, so CustomParameters never returns null even when the
                // registration supplied no parameters.
                return this.customParameters ?? (this.customParameters = new System.Collections.Generic.Dictionary<string, string>());
            }
        }
        /// <summary>
        /// Gets or sets the followingStep of this step.
        /// </summary>
        public IProcessStep Follower { get; set; }
        /// <summary>
        /// Gets the containing Workitem
        /// </summary>
        public Torderel.Framework.WorkItemModel.WorkItem WorkItem { get; private set; }
        /// <summary>
        /// Gets the Repository.
        /// </summary>
        public Torderel.Framework.ServiceBus.IRepository Repository { get; private set; }
        /// <summary>
        /// Gets the LockManager.
        /// </summary>
        public Torderel.Framework.ServiceBus.IResourceLockManager LockManager
        {
            get
            {
                // The service is looked up only on first access; later reads return the cached
                // instance even if the service collection changes.
                return this.lockManager ?? (this.lockManager = Services.Get<Torderel.Framework.ServiceBus.IResourceLockManager>(true));
            }
        }
        /// <summary>
        /// Gets the StepName of this step.
        /// </summary>
        public string StepName { get; private set; }
        /// <summary>
        /// Representation of the underlying step execution. Workflow triggered methods and logging entails 
        /// to demand a context, in which the respective underlying method can be invoked. In the simple case, 
        /// execution contains the invocation of a specific processes method, which is the most basic functional 
        /// aspect to rely on. Categorized and invoked automatically by a runtime system.
        /// </summary>
        /// <param name="ticket">
        /// The currently processed acknowledgment; used to obtain the current List of BusinessObject from the repository.
        /// </param>
        /// <remarks>
        /// Execute must be a public void function.
        /// </remarks>
        public virtual void Execute(Torderel.Framework.ServiceBus.Acknowledgement ticket)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(ticket, "ticket");
            try
            {
                // A completed work item turns this step into a no-op, and because the return also
                // skips the follower call, every later step in the chain is skipped as well.
                if (this.Status.Equals(Torderel.Framework.WorkItemModel.WorkItemStatus.Completed))
                {
                    return;
                }

                // A stopped request skips only this step's own work; the follower is still called
                // below, so the chain keeps running down to the last step.
                if (this.ShallExecute())
                {
                    using (TraceScope traceScope = new TraceScope(
                        Torderel.Framework.ServiceBus.RttProcessEngineComponent.RttExecuteProcessStepModule.Default,
                        this.StepName))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Information(
                            "ServiceBus.Process",
                            GetFormattedString("ServiceBus.Process", ticket.Ticket, "Beginning internal execution of current Process step"));
                        this.ExecuteInternal(ticket);
                        // The repository summary is traced only when the step did not complete the
                        // work item.
                        if (!this.Status.Equals(Torderel.Framework.WorkItemModel.WorkItemStatus.Completed))
                        {
                            traceScope.ExtraTrace(this.Repository.ToString(true));
                        }

                        // Done is reached only on success; if ExecuteInternal throws, the scope is
                        // left through Dispose without Done.
                        traceScope.Done();
                    }
                }

                // The follower runs inside this try block, so its failure is also caught here.
                // Each step up the chain then logs, marks the request erroneous, rolls itself back
                // and rethrows. As a result, rollbacks run from the failing step back to the first
                // step, in reverse order.
                if (this.Follower != null)
                {
                    this.Follower.Execute(ticket);
                }
            }
            catch (Exception ex)
            {
                Torderel.Framework.Diagnostics.Tracer.Error(
                    "ServiceBus.Process",
                    ex,
                    GetFormattedString("ServiceBus.Process", ticket.Ticket, string.Format(CultureInfo.InvariantCulture, "Error occurred on {0}", this.StepName)));
                // The request is marked erroneous before the rollback, so RollbackInternal already
                // sees the failed state.
                CurrentRequest.SetErroneous(ex);
                this.Rollback(ticket);

                // A bare throw keeps the original stack trace while the exception travels up
                // through the previous steps.
                throw;
            }
        }
        /// <summary>
        /// Representation of the underlying rollback operation.
        /// </summary>
        /// <param name="ticket">
        /// The currently processed acknowledgment; used to obtain the current List of BusinessObject from the repository.
        /// </param>
        /// <remarks>
        /// Execute must be a public void function.
        /// </remarks>
        public virtual void Rollback(Torderel.Framework.ServiceBus.Acknowledgement ticket)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(ticket, "ticket");
            Torderel.Framework.Diagnostics.Tracer.Warning(
                "ServiceBus.Process",
                GetFormattedString("ServiceBus.Process", ticket.Ticket, "Beginning internal rollback of current Process step"));

            // Rollback touches only this step and never its follower; the order across steps comes
            // from the unwinding in Execute.
            this.RollbackInternal(ticket);
        }
        /// <summary>
        /// Gets the current request
        /// </summary>
        [Torderel.Framework.Diagnostics.NotNull()]
        protected Torderel.Framework.ServiceBus.Request CurrentRequest
        {
            get
            {
                // With RepositoryNew, this throws AmbiguousObjectsInRepositoryException unless
                // exactly one Request is stored, including when none is stored.
                return this.Repository.GetSingularContent<Torderel.Framework.ServiceBus.Request>();
            }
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
            // Example: ticket "T1" on thread 7 named "w" gives "Ticket:T1 Thread:[07,w]
            // ServiceBus.Process msg". The {1:00} format pads the id to two digits, and a null
            // ticket or a null thread name prints as empty.
            return string.Format(
                CultureInfo.InvariantCulture,
                "Ticket:{0} Thread:[{1:00},{4}] {2} {3}",
                ticketId ?? "",
                System.Threading.Thread.CurrentThread.ManagedThreadId,
                category,
                message,
                System.Threading.Thread.CurrentThread.Name);
        }
        /// <summary>
        /// Determines whether the current step is to be executed or should be cancelled
        /// </summary>
        /// <returns>true, if step should be processed, otherwise false</returns>
        private bool ShallExecute()
        {
            // True when the request is not stopped. It is also true for the last step in the chain
            // (no follower), so that step still runs on a stopped request.
            return !this.CurrentRequest.IsStopped() || this.Follower == null;
        }
    }
}
