using Torderel.Framework.Collections;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An <see cref="IActionSource"/> can host one or more <see cref="IActionStatusBinding"/>s
	/// that allow an <see cref="IActionStatus"/> to update parameters of a particular
	/// <see cref="IActionSource"/>. <see cref="IActionSource"/>s are typically used
	/// to present action based controls.
	/// </summary>
	public interface IActionStatusBinding : IKeyedObject
	{
		/// <summary>
		/// Gets the <see cref="IActionSource"/> instance to which this <see cref="IActionStatusBinding"/> belongs to.
		/// </summary>
		IActionSource ActionSource { get; }

		/// <summary>
		/// Gets the name of the <see cref="IActionStatus"/> property this binding has been bound to.
		/// </summary>
		string ActionStatusPropertyName { get; }

		/// <summary>
		/// Gets the <see cref="IActionStatusAdapter"/> hold and used by this <see cref="IActionStatusBinding"/>.
		/// </summary>
		IActionStatusAdapter Adapter { get; }

		/// <summary>
		/// Gets the target <see cref="object"/> instance this <see cref="IActionStatusBinding"/> has been bound to.
		/// </summary>
		object BindingTarget { get; }

		/// <summary>
		/// Gets the name of the <see cref="object"/> target property this binding has been bound to.
		/// </summary>
		string BindingTargetPropertyName { get; }

		#region Interface IActionStatusBinding

		/// <summary>
		/// Updates the binding target according to the current status of the <see cref="IActionStatus"/>.
		/// </summary>
		void Update();
		#endregion Interface IActionStatusBinding
	}
}
