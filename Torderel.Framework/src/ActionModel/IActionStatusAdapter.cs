using Torderel.Framework.Collections;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// The <see cref="IActionStatusAdapter"/> is the base interface through which the
	/// Framework accesses all action status types. You can implement the
	/// <see cref="IActionStatusAdapter"/> interface to make your client objects or controls accessible
	/// to the Framework, so that they reflect the state of an <see cref="IActionStatus"/>.
	/// </summary>
	public interface IActionStatusAdapter : IKeyedObject
	{
		/// <summary>
		/// Returns the <see cref="IAction"/> the <see cref="IActionStatusAdapter"/> has been 
		/// created for.
		/// </summary>
		IAction Action { get; }

		/// <summary>
		/// Returns an object that is wrapped by this <see cref="IActionStatusAdapter"/>.
		/// </summary>
		object Adaptee { get; }

		#region Interface IActionStatusAdapter

		/// <summary>
		/// Updates the adaptee according to the current action status.
		/// </summary>
		/// <remarks>
		/// For performance reasons, all action status adapters should be kept as lightweight as possible,
		/// so make sure it does not explicitly depends on any overhead that might appear. Use the
		/// Update() method of the adapter to get the current state of the
		/// ActionStatus and change the appearance of the controls accordingly.
		/// </remarks>
		void Update();

		#endregion Interface IActionStatusAdapter
	}
}
