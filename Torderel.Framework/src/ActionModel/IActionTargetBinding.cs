using Torderel.Framework.Collections;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An <see cref="IActionSource"/> can host one or more <see cref="IActionTargetBinding"/>s
	/// that connect a binding target to the <see cref="IActionTarget"/> of a particular
	/// <see cref="IAction"/>. <see cref="IActionSource"/>s are typically used
	/// to present action based controls.
	/// </summary>
	public interface IActionTargetBinding : IKeyedObject
	{
		/// <summary>
		/// Gets the <see cref="IActionSource"/> instance to which this <see cref="IActionTargetBinding"/> belongs to.
		/// </summary>
		IActionSource ActionSource { get; }

		/// <summary>
		/// Gets the <see cref="IActionTargetAdapter"/> hold and used by this <see cref="IActionTargetBinding"/>.
		/// </summary>
		IActionTargetAdapter Adapter { get; }

		/// <summary>
		/// Gets the name of the event to which the Framework is bound.
		/// </summary>
		string BindingTargetEventName { get; }

		/// <summary>
		/// Gets the binding target of this <see cref="IActionTargetBinding"/>.
		/// </summary>
		object BindingTarget { get; }

		/// <summary>
		/// Connects this action target binding to the target and binds the target to the <see cref="IActionTarget"/>,
		/// so that it can receive command status events as needed and execution requests.
		/// </summary>
		void Bind();

		/// <summary>
		/// Unbinds this action target binding from the <see cref="IActionTarget"/> and disconnects the binding target,
		/// so that it can no longer receive command status events as needed.
		/// </summary>
		void Unbind();
	}
}
