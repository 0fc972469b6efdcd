using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Represents a collection of <see cref="IAction"/> objects with a unique name.
	/// </summary>
	/// <seealso cref="IActionContextLevel"/>
	/// <seealso cref="IActionContext"/>
	/// <seealso cref="IActionTarget"/>
	/// <seealso cref="IActionStatus"/>
	/// <seealso cref="IAction"/>
	/// <seealso cref="IActionManager"/>
	/// <seealso cref="ActionTargetAttribute"/>
	/// <seealso cref="ActionStatusAttribute"/>
	public interface IActionCategory : IKeyedObject
	{
		/// <summary>
		/// Gets the <see cref="IActionManager"/> in which the category is owned.
		/// Never null.
		/// </summary>
		IActionManager ActionManager
		{
			// Implementations must never return null, because callers read the manager through the
			// category without a check.
			get;
		}

		/// <summary>
		/// Gets a read-only collection of the <see cref="IAction"/> objects of this category.
		/// Never null.
		/// </summary>
		ReadOnlyCollection<IAction> Actions
		{
			// The collection is read-only; changes go through AddAction and RemoveAction.
			get;
		}

		/// <summary>
		/// Gets the name of this category.
		/// Never null or empty string.
		/// </summary>
		/// <seealso cref="Key"/>
		string Name
		{
			// The name must never be null or empty.
			get;
		}

		/// <summary>
		/// Adds the specified <see cref="IAction"/> object to this category if a compatible action doesn't exists anything.
		/// </summary>
		/// <param name="action">The <see cref="IAction"/> object to add.</param>
		/// <seealso cref="RemoveAction"/>
		void AddAction(IAction action);

		/// <summary>
		/// Removes the specified <see cref="IAction"/> object from this category.
		/// </summary>
		/// <param name="action">The <see cref="IAction"/> object to remove.</param>
		/// <seealso cref="AddAction"/>
		void RemoveAction(IAction action);
	}
}
