using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An action adapter aggregates some visual items together with their production counterpart.
	/// </summary>
	/// <seealso cref="IAction"/>
	/// <seealso cref="IActionTarget"/>
	/// <seealso cref="IActionStatus"/>
	public interface IActionAdapter : IKeyedObject
	{
		/// <summary>
		/// Gets the <see cref="IAction"/> object with the corresponding status values and command execution methods.
		/// Never null on connected <see cref="IActionContext"/>.
		/// </summary>
		IAction Action
		{
			// This may be null while the adapter is not connected to a context.
			get;
		}

		/// <summary>
		/// The source element of the adaption. May be null.
		/// </summary>
		object Element
		{
			// Callers must allow for null here.
			get;
		}

		/// <summary>
		/// Executes the encapsulated action.
		/// </summary>
		/// <threadSafety static="false" instance="true"/>
		void Execute();
	}
}
