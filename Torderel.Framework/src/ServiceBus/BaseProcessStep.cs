using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Provides the base class for all Process steps in the process engine.
	/// </summary>
	[ComVisible(false)]
	public abstract class BaseProcessStep : WorkItem, IProcessStep
	{
		/// <summary>
		/// All trace output of process steps shares this category, and Inform checks it before
		/// formatting messages.
		/// </summary>
		private const string TraceCategory = "ServiceBus.Process";

		private string stepName = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseProcessStep"/> class.
		/// </summary>
		protected BaseProcessStep()
		{

		}

		/// <summary>
		/// Gets or sets the execution mode.
		/// </summary>
		/// <value>The execution mode.</value>
		public StepExecutionMode ExecutionMode { get; set; }

		/// <summary>
		/// Gets or sets the service bus messenger.
		/// </summary>
		/// <value>The messenger.</value>
		[ServiceDependency]
		public IMessenger Messenger { get; set; }

		/// <summary>
		/// Gets or Sets the SessionManagement
		/// </summary>
		[ServiceDependency]
		public ISessionManagement SessionManagement { get; set; }


		/// <summary>
		/// Process step to be executed next after this step.
		/// </summary>
		/// <value>The follower.</value>
		public IProcessStep Follower { get; set; }

		/// <summary>
		/// Gets the ServiceBus repository from the current working item.
		/// </summary>
		/// <value>The repository.</value>
		public IRepository Repository
		{
			get
			{
				return this.GetRepository();
			}
		}

		/// <summary>
		/// Gets or sets the resource lock manager.
		/// </summary>
		/// <value>The lock manager.</value>
		[ServiceDependency]
		public IResourceLockManager LockManager { get; set; }

		/// <summary>
		/// Gets the step name. It can be overridden by a TypeCatalogEntryAttribute (or derived attribute) declared on the step
		/// </summary>
		protected string StepName
		{
			get
			{
				if (string.IsNullOrEmpty(stepName))
				{
					// Only an attribute of exactly WorkItemAttribute is matched; derived attribute
					// types are skipped by the exact type comparison.
					WorkItemAttribute workItemCatalogEntryAttr = this.GetType().GetCustomAttributes(true).Where(x => x.GetType() == typeof(WorkItemAttribute)).Cast<WorkItemAttribute>().FirstOrDefault();
					stepName = workItemCatalogEntryAttr != null ? workItemCatalogEntryAttr.RegistrationKey : this.GetType().FullName;
					// Reached with an empty key only when the attribute exists, since FullName is
					// otherwise used, so the attribute is not null here.
					if (string.IsNullOrEmpty(stepName))
						stepName = workItemCatalogEntryAttr.RegistrationType.FullName;
				}
				return stepName;
			}
		}

		/// <summary>
		/// Executes the process step with the inbound data provided in the ticket.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		public virtual void Execute(Acknowledgement ticket)
		{
			Guard.ArgumentNotNull(ticket, "ticket");

			// The start notification is sent before Run so listeners hear of the step even when
			// Run leaves it terminated.
			if (ShallExecute())
				Inform(ticket, NotificationType.StepStarting);
			Run();
			try
			{
				// A step terminated during Run exits without executing, and the finally block
				// still terminates it.
				if (Status.Equals(WorkItemStatus.Terminated))
				{
					return;
				}

				if (ShallExecute())
				{
					using (var traceScope = new TraceScope(RttProcessEngineComponent.RttExecuteProcessStepModule.Default, StepName))
					{
						Tracer.Information(TraceCategory, GetFormattedString(TraceCategory, ticket.Ticket, "Beginning internal execution of current Process step"));
						ExecuteInternal(ticket);

						// A finished notification is sent only when a follower exists; the last
						// step in the chain sends none.
						if (Follower != null)
						{
							Inform(ticket, NotificationType.StepFinished);
						}
						// The repository dump is skipped after termination, when the repository is
						// no longer traced.
						if (!Status.Equals(WorkItemStatus.Terminated))
						{
							traceScope.ExtraTrace(this.Repository.ToString(true));
						}
						traceScope.Done();
					}
				}

				if (Follower != null)
				{
					// The follower runs inside this try, so its exception also rolls back this
					// step, walking back up the chain before rethrowing.
					Follower.Execute(ticket);
				}
			}
			catch (Exception ex)
			{
				Tracer.Error(TraceCategory, ex, GetFormattedString(TraceCategory, ticket.Ticket, String.Format(System.Globalization.CultureInfo.InvariantCulture, "Error occurred on {0}", StepName)));
				// The request is marked erroneous before the notification and rollback so both see
				// the error state.
				CurrentRequest.SetErroneous(ex);
				Inform(ticket, String.Format(System.Globalization.CultureInfo.InvariantCulture, "Step {0} received exception message={1}", StepName, ex.Message));
				Rollback(ticket);
				throw;
			}
			finally
			{
				// Terminate always runs, on success, failure or early return, which also ends this
				// work item after its followers have run.
				this.Terminate();
			}
		}

		/// <summary>
		/// Executes internal process step logic.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		protected abstract void ExecuteInternal(Acknowledgement ticket);

		/// <summary>
		/// Performs a semantical rollback of this process step.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		public virtual void Rollback(Acknowledgement ticket)
		{
			Guard.ArgumentNotNull(ticket, "Acknowledgement");
			if (ticket == null) throw new ArgumentNullException("ticket");
			Tracer.Warning(TraceCategory, GetFormattedString(TraceCategory, ticket.Ticket, "Beginning internal rollback of current Process step"));
			RollbackInternal(ticket);
		}

		/// <summary>
		/// Performs a semantical rollback of this process step.
		/// This is an internal method which can be implemented within classes deriving from BaseProcessStep.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		protected abstract void RollbackInternal(Acknowledgement ticket);

		/// <summary>
		/// Gets the type of the current process request.
		/// </summary>
		/// <value>The type of the current process request.</value>
		[NotNull]
		protected Request CurrentRequest
		{
			get { return Repository.GetSingularContent<Request>(); }
		}

		/// <summary>
		/// Informs the specified ticket.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		[ContractAnnotation("ticket:null => halt")]
		protected void Inform([NotNull] Acknowledgement ticket)
		{
			// Uses the request state as the notification type, so the request must be reachable
			// through the repository.
			Inform(ticket, CurrentRequest.RequestState);
		}

		/// <summary>
		/// Informs the specified ticket.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		/// <param name="message">The inform message.</param>
		[ContractAnnotation("ticket:null => halt")]
		protected void Inform([NotNull] Acknowledgement ticket, String message)
		{
			Inform(ticket, CurrentRequest.RequestState, message);
		}

		/// <summary>
		/// Informs the specified ticket.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		/// <param name="notificationType">Type of the notification.</param>
		private void Inform(Acknowledgement ticket, NotificationType notificationType)
		{
			Guard.ArgumentNotNull(ticket, "Acknowledgement");
			if (ticket == null) throw new ArgumentNullException("ticket");

			var message = String.Format(System.Globalization.CultureInfo.InvariantCulture, "Step {0} state {1}", StepName, notificationType);
			Inform(ticket, notificationType, message);
		}

		/// <summary>
		/// Informs the specified ticket.
		/// </summary>
		/// <param name="ticket">The ticket.</param>
		/// <param name="notificationType">Type of the notification.</param>
		/// <param name="message">The message.</param>
		private void Inform(Acknowledgement ticket, NotificationType notificationType, String message)
		{
			Guard.ArgumentNotNull(ticket, "Acknowledgement");
			if (ticket == null) throw new ArgumentNullException("ticket");
			if (Tracer.ShouldTrace(Level.Information, TraceCategory))
				Tracer.Information(TraceCategory, GetFormattedString(TraceCategory, ticket.Ticket, message));

			// After termination the message is not stored on the request, but it is still traced
			// and sent to the messenger.
			if(!Status.Equals(WorkItemStatus.Terminated))
			{
				CurrentRequest.ProcessMessages.Add(message);
			}
			var notification = ticket.CreateNotification(notificationType, message);
			Messenger.EnqueueNotification(notification);
		}

		/// <summary>
		/// Formats a ticket related trace message.
		/// </summary>
		/// <param name="category">The trace category.</param>
		/// <param name="ticketId">The ticket id.</param>
		/// <param name="message">The message.</param>
		/// <returns>The formatted message.</returns>
		private static string GetFormattedString(string category, string ticketId, string message)
		{
			// Example: ticket "T1" on thread 7 named "W" with category "C" and message "go" gives
			// "Ticket:T1 Thread:[07,W] C go".
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "Ticket:{0} Thread:[{1:00},{4}] {2} {3}", ticketId ?? string.Empty, Thread.CurrentThread.ManagedThreadId, category, message, Thread.CurrentThread.Name);
		}

		/// <summary>
		/// Checks whether the current process step is supposed to be executed
		/// </summary>
		/// <returns></returns>
		private bool ShallExecute()
		{
			// A running request always executes; a stopped request executes only steps marked
			// Always, which is how rollback-safe steps can still run.
			if (!CurrentRequest.IsStopped()) return true;

			if (ExecutionMode == StepExecutionMode.Always) return true;

			return false;
		}
	}
}
