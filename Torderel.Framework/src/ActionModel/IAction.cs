using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Represents an action configuration.
	/// </summary>
	/// <seealso cref="IActionContextLevel"/>
	/// <seealso cref="IActionContext"/>
	/// <seealso cref="IActionTarget"/>
	/// <seealso cref="IActionStatus"/>
	/// <seealso cref="IActionManager"/>
	/// <seealso cref="ActionTargetAttribute"/>
	/// <seealso cref="ActionStatusAttribute"/>
	public interface IAction : IKeyedObject
	{
		/// <summary>
		/// Occurs when an asynchronous action execution has been finished.
		/// </summary>
		/// <seealso cref="ExecuteAsync"/>
		/// <seealso cref="IActionStatus.AsyncExecutionFinished(IAction,EventArgs)"/>
		/// <seealso cref="ActionTargetAttribute.ExecuteAsync"/>
		event EventHandler AsyncExecutionFinished;

		/// <summary>
		/// Gets the <see cref="IActionCategory"/> object in which the action is defined.
		/// Never null.
		/// </summary>
		IActionCategory ActionCategory
		{
			// Implementations must not return null; ActionStatusAdapter.Update reads the manager
			// through this property without a check.
			get;
		}

		/// <summary>
		/// Gets the name of the action within its <see cref="ActionCategory"/> collection.
		/// Never null or empty string.
		/// </summary>
		/// <seealso cref="Key"/>
		string Name
		{
			// The name is unique only within its category and is distinct from Key.
			get;
		}

		/// <summary>
		/// Gets/Sets the <see cref="IActionStatus"/> object which represents the initial states for this action.
		/// </summary>
		/// <seealso cref="Target"/>
		/// <seealso cref="QueryStatus"/>
		/// <seealso cref="Execute"/>
		/// <seealso cref="ExecuteAsync"/>
		IActionStatus Status
		{
			// This may be null; ActionStatusAdapter.Update treats null as nothing to update.
			get;
			set;
		}

		/// <summary>
		/// Gets/Sets the <see cref="IActionTarget"/> object with the command execution methods.
		/// </summary>
		/// <seealso cref="Status"/>
		/// <seealso cref="QueryStatus"/>
		/// <seealso cref="Execute"/>
		/// <seealso cref="ExecuteAsync"/>
		/// <seealso cref="IActionTarget.Execute"/>
		IActionTarget Target
		{
			get;
			set;
		}

		/// <summary>
		/// Executes the <see cref="Target"/> action in the own thread synchronously.
		/// </summary>
		/// <seealso cref="ExecuteAsync"/>
		/// <seealso cref="QueryStatus"/>
		/// <seealso cref="Status"/>
		/// <seealso cref="Target"/>
		/// <seealso cref="IActionTarget.Execute"/>
		/// <seealso cref="ExecuteAsync"/>
		/// <seealso cref="ActionTargetAttribute.ExecuteAsync"/>
		void Execute();

		/// <summary>
		/// Executes asynchronously the <see cref="Target"/> action in a new thread.
		/// </summary>
		/// <seealso cref="Execute"/>
		/// <seealso cref="AsyncExecutionFinished"/>
		/// <seealso cref="QueryStatus"/>
		/// <seealso cref="Status"/>
		/// <seealso cref="Target"/>
		/// <seealso cref="IActionTarget.Execute"/>
		/// <seealso cref="Execute"/>
		/// <seealso cref="ActionTargetAttribute.ExecuteAsync"/>
		void ExecuteAsync();

		/// <summary>
		/// Queries any actions associated with the action instance to gather the action's current status.
		/// </summary>
		/// <seealso cref="Execute"/>
		/// <seealso cref="ExecuteAsync"/>
		/// <seealso cref="Status"/>
		/// <seealso cref="Target"/>
		/// <seealso cref="IActionStatus.Activated(IAction,EventArgs)"/>
		/// <seealso cref="IActionStatus.Updating(IAction,EventArgs)"/>
		/// <seealso cref="IActionStatus.Updated(IAction,EventArgs)"/>
		/// <seealso cref="IActionStatus.Deactivated(IAction,EventArgs)"/>
		void QueryStatus();
	}
}
