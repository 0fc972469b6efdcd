using Torderel.Framework.Collections;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// The <see cref="IActionTargetAdapter"/> is the base interface through which the
	/// Framework accesses all action target types and their associated commands. You can implement the
	/// <see cref="IActionTargetAdapter"/> interface to make your client objects or controls accessible
	/// to the Framework, so that they can execute an <see cref="IActionTarget"/>.
	/// </summary>
	public interface IActionTargetAdapter : IKeyedObject
	{
		/// <summary>
		/// Returns the <see cref="IAction"/> the <see cref="IActionTargetAdapter"/> has been 
		/// created for.
		/// </summary>
		IAction Action { get; }

		/// <summary>
		/// Returns an object that is wrapped by this <see cref="IActionTargetAdapter"/>.
		/// </summary>
		object Adaptee { get; }

		#region Interface IActionTargetAdapter

		/// <summary>
		/// Connects the client for notification by the Framework, i.e. setup all associated
		/// events.
		/// </summary>
		void Connect();

		/// <summary>
		/// Disconnects the client from the Framework and releases any events that were
		/// connected to it, so that the object can be destroyed.
		/// </summary>
		void Disconnect();

		/// <summary>
		/// Executes the action target the adaptee is bound to.
		/// </summary>
		/// <remarks>
		/// For performance reasons, all action target adapters should be kept as lightweight as possible,
		/// so make sure it does not explicitly depends on any overhead that might appear. Kepp Execute()
		/// very lightweight.
		/// </remarks>
		void Execute();

		#endregion Interface IActionTargetAdapter
	}
}
