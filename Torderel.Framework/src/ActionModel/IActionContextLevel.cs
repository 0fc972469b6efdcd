using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Hosting;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Represents a collection of <see cref="IActionContext"/> objects.
	/// </summary>
	/// <seealso cref="IActionContext"/>
	/// <seealso cref="IActionManager"/>
	/// <seealso cref="IAction"/>
	/// <seealso cref="IActionTarget"/>
	/// <seealso cref="IActionStatus"/>
	/// <seealso cref="ActionTargetAttribute"/>
	/// <seealso cref="ActionStatusAttribute"/>
	public interface IActionContextLevel : IKeyedObject
	{
		/// <summary>
		/// Gets all <see cref="IActionContext"/> objects of this level.
		/// </summary>
		ReadOnlyCollection<IActionContext> ActionContexts
		{
			// This lists every context in the level, whether active or not.
			get;
		}

		/// <summary>
		/// Gets the <see cref="IActionManager"/> which holds this <see cref="IActionContextLevel"/>.
		/// </summary>
		IActionManager ActionManager
		{
			// This is the manager that owns the level.
			get;
		}

		/// <summary>
		/// Gets all active <see cref="IActionContext"/> objects of this level.
		/// </summary>
		ReadOnlyCollection<IActionContext> ActiveActionContexts
		{
			// This is a subset of ActionContexts; with AllowMultipleActive false it holds at most
			// one context.
			get;
		}

		/// <summary>
		/// Gets whether multiple action context objects of this level may be active.
		/// </summary>
		/// <seealso cref="IActionCategory"/>
		/// <seealso cref="IAction"/>
		/// <seealso cref="IActionTarget"/>
		/// <seealso cref="IActionStatus"/>
		/// <seealso cref="IActionContext"/>
		/// <seealso cref="IActionContextLevel"/>
		/// <seealso cref="IActionManager"/>
		/// <seealso cref="ActionTargetAttribute"/>
		/// <seealso cref="ActionStatusAttribute"/>
		bool AllowMultipleActive
		{
			// When this is false, activating one context makes the others inactive in this level.
			get;
		}

		/// <summary>
		/// Gets the name of the action context level.
		/// </summary>
		/// <seealso cref="Key"/>
		string Name
		{
			// The name is separate from Key, which is used for lookups.
			get;
		}

		/// <summary>
		/// Makes specified <see cref="IActionContext"/> instance and its owned actions active.
		/// </summary>
		/// <param name="actionContext">The <see cref="IActionContext"/> instance to activate.</param>
		/// <exception cref="ArgumentException">
		/// If the context is not one of the <see cref="IActionContext"/> instance in the level's <see cref="ActionContexts"/> read-only collection.
		/// If the context isn't one of <see cref="IActionContext"/> owned by the level, i.e. the call to <see cref="ActionContextLevel"/> returns false.
		/// </exception>
		[ContractAnnotation("actionContext:null => halt")]
		void ActivateContext([NotNull]IActionContext actionContext);

		/// <summary>
		/// Makes the action context identified by the specified <paramref name="actionContextKey"/> active.
		/// </summary>
		/// <param name="actionContextKey">key of the context</param>
		/// <exception cref="ArgumentException">
		/// If there is no <see cref="IActionContext"/> with <paramref name="actionContextKey"/> in the collection of <see cref="ActionContexts"/> object.
		/// </exception>
		[ContractAnnotation("actionContextKey:null => halt")]
		void ActivateContext([NotNull] string actionContextKey);


		/// <summary>
		/// Creates a new <see cref="IActionContext"/> object and adds it to the collection of <see cref="IActionContext"/> objects.
		/// </summary>
		/// <returns>A new <see cref="IActionContext"/> object.</returns>
		[NotNull]
		IActionContext AddNewActionContext();

		/// <summary>
		/// Creates a new <see cref="IActionContext"/> object and adds it to the collection of <see cref="IActionContext"/> objects.
		/// </summary>
		/// <param name="actionContextKey">The key of the action context to create.</param>
		/// <returns>A new <see cref="IActionContext"/> object.</returns>
		[NotNull, ContractAnnotation("actionContextKey:null => halt")]
		IActionContext AddNewActionContext([NotNull]string actionContextKey);

		/// <summary>
		/// Creates a new <see cref="IActionContext"/> object with a specified target object and adds it to the collection of <see cref="IActionContext"/> objects.
		/// </summary>
		/// <param name="target">object to connect to the new action context.</param>
		/// <returns>A new <see cref="IActionContext"/> object.</returns>
		[NotNull, ContractAnnotation("target:null => halt")]
		IActionContext AddNewActionContext([NotNull]object target);

		/// <summary>
		/// Creates a new <see cref="IActionContext"/> object with a specified target object and adds it to the collection of <see cref="IActionContext"/> objects.
		/// </summary>
		/// <param name="actionContextKey">The key of the action context to create.</param>
		/// <param name="target">object to connect to the new action context.</param>
		/// <returns>A new <see cref="IActionContext"/> object.</returns>
		[NotNull, ContractAnnotation("actionContextKey:null => halt; target:null => halt")]
		IActionContext AddNewActionContext([NotNull]string actionContextKey, [NotNull]object target);

		/// <summary>
		/// Makes all action contexts of this level inactive.
		/// </summary>
		/// <seealso cref="IActionContext.Deactivate"/>
		/// <seealso cref="ActivateContext"/>
		void DeactivateAllContexts();

		/// <summary>
		/// Finds the first <see cref="IActionContext"/> object, that matches the specified method.
		/// </summary>
		/// <param name="match">The matching method.</param>
		/// <returns><see cref="IActionContext"/> object if it exists; otherwise, null value.</returns>
		[Pure, CanBeNull, ContractAnnotation("match:null => halt")]
		IActionContext FindActionContext([NotNull]Predicate<IActionContext> match);

		/// <summary>
		/// Finds all <see cref="IActionContext"/> objects that match the specified method.
		/// </summary>
		/// <param name="match">The matching method.</param>
		/// <returns>A read-only collection containing <see cref="IActionContext"/> objects that match the specified predicate; otherwise an empty collection.</returns>
		[Pure, NotNull, ContractAnnotation("match:null => halt")]
		IActionContext[] FindAllActionContexts([NotNull]Predicate<IActionContext> match);

		/// <summary>
		/// Gets the first object with the specified key.
		/// </summary>
		/// <param name="key">The key of the action context to find.</param>
		/// <returns><see cref="IActionContext"/> object if it exists; otherwise, null value.</returns>
		/// <seealso cref="IKeyedObject.Key"/>
		[Pure, CanBeNull]
		IActionContext GetActionContext(string key);

		/// <summary>
		/// Gets the first object with the specified target object.
		/// </summary>
		/// <param name="target">The target object of the action context to find.</param>
		/// <returns><see cref="IActionContext"/> object if it exists; otherwise, null value.</returns>
		[Pure, CanBeNull]
		IActionContext GetActionContext(object target);

		/// <summary>
		/// Removes the specified <see cref="IActionContext"/> object from this action context level.
		/// </summary>
		/// <param name="actionContext">The <see cref="IActionContext"/> object to be removed.</param>
		/// <exception cref="ArgumentException"><p><paramref name="actionContext"/> isn't owned by this action context level.</p></exception>
		[ContractAnnotation("actionContext:null => halt")]
		void RemoveActionContext([NotNull]IActionContext actionContext);

		/// <summary>
		/// Removes the specified <see cref="IActionContext"/> object from this action context level.
		/// </summary>
		/// <param name="actionContext">The <see cref="IActionContext"/> object to be removed.</param>
		/// <param name="target">The target object of a certain <see cref="IActionContext"/> object to be removed.</param>
		[ContractAnnotation("target:null => halt")]
		void RemoveActionContext(IActionContext actionContext, [NotNull]object target);

		/// <summary>
		/// Removes the <see cref="IActionContext"/> object identified by the specified <paramref name="actionContextKey"/> from this action context level.
		/// </summary>
		/// <param name="actionContextKey">key of the context to remove</param>
		[ContractAnnotation("actionContextKey:null => halt")]
		void RemoveActionContext([NotNull]string actionContextKey);

		/// <summary>
		/// Removes the <see cref="IActionContext"/> object identified by the specified <paramref name="actionContextKey"/> from this action context level.
		/// </summary>
		/// <param name="actionContextKey">key of the context to remove</param>
		/// <param name="target">The target object of a certain <see cref="IActionContext"/> object to be removed.</param>
		[ContractAnnotation("actionContextKey:null => halt; target:null => halt")]
		void RemoveActionContext([NotNull]string actionContextKey, [NotNull]object target);
	}
}
