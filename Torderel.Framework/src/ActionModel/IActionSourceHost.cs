using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using System;
using System.Collections.ObjectModel;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An <see cref="IActionSourceHost"/> exposes action sources.
	/// A host can be attached to and detached from a hosting <see cref="IWindow"/> and can manage a collection of named
	/// action sources. An action source host container, a surrogate presentation object which provides
	/// presentation logic for your business objects, operates as a host for action sources.
	/// </summary>
	public interface IActionSourceHost : IKeyedObject
	{
		/// <summary>
		/// Gets the corresponding <see cref="IActionManager"/> for this instance.
		/// </summary>
		IActionManager ActionManager { get; }

		/// <summary>
		/// Returns an <see cref="ReadOnlyCollection&lt;IActionSource&gt;"/> of <see cref="IActionSource"/>s that are
		/// contained in this <see cref="IActionSourceHost"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionSource> ActionSources { get; }

		/// <summary>
		/// Gets the hosting container for this
		/// <see cref="IActionSourceHost"/>.
		/// </summary>
		IWindow HostingContainer { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is attached to a
		/// hosting container.
		/// </summary>
		bool IsAttached { get; }

		#region Interface IActionSourceHost

		/// <summary>
		/// Creates a new <see cref="IActionSource"/> and adds it to this <see cref="IActionSourceHost"/>.
		/// </summary>
		/// <param name="actionKey">
		/// The unique <see cref="string"/> key of the <see cref="IAction"/> this <see cref="IActionSource"/>
		/// assignes to.
		/// </param>
		/// <returns>The newly created <see cref="IActionSource"/> instance.</returns>
		[ContractAnnotation("actionKey:null => halt")]
		IActionSource AddNewActionSource([NotNull] string actionKey);

		/// <summary>
		/// Creates a new <see cref="IActionSource"/> and adds it to this <see cref="IActionSourceHost"/>.
		/// </summary>
		/// <param name="actionSourceKey">
		/// The unique <see cref="string"/> key of the new
		/// <see cref="IActionSource"/>.
		/// </param>
		/// <param name="actionKey">
		/// The unique <see cref="string"/> key of the <see cref="IAction"/> this <see cref="IActionSource"/>
		/// assignes to.
		/// </param>
		/// <returns>The newly created <see cref="IActionSource"/> instance.</returns>
		[ContractAnnotation("actionSourceKey:null => halt; actionKey:null => halt")]
		IActionSource AddNewActionSource([NotNull] string actionSourceKey, [NotNull] string actionKey);

		/// <summary>
		/// Gets the <see cref="IActionSource"/> instance assigned to the <see cref="IAction"/>
		/// identified via the given <paramref name="actionKey"/>.
		/// </summary>
		/// <param name="actionKey">
		/// The unique <see cref="string"/> key of the <see cref="IAction"/> to which the
		/// <see cref="IActionSource"/> that should be returned assigns to.
		/// </param>
		[ContractAnnotation("actionKey:null => halt")]
		IActionSource GetActionSource([NotNull] string actionKey);

		/// <summary>
		/// Removes an <see cref="IActionSource"/> from this <see cref="IActionSourceHost"/>.
		/// </summary>
		/// <param name="actionSource">The <see cref="IActionSource"/> that should be removed.</param>
		[ContractAnnotation("actionSource:null => halt")]
		void RemoveActionSource([NotNull] IActionSource actionSource);

		/// <summary>
		/// Attaches the <see cref="IActionSourceHost"/> to the given <see cref="IWindow"/>.
		/// </summary>
		/// <param name="hostingContainerToAttach">The <see cref="IWindow"/> instance to which the
		/// <see cref="IActionSourceHost"/> is to be attached to.
		/// </param>
		[ContractAnnotation("hostingContainerToAttach:null => halt")]
		void Attach([NotNull] IWindow hostingContainerToAttach);

		/// <summary>
		/// Detaches the <see cref="IActionSourceHost"/> from the <see cref="IWindow"/>.
		/// </summary>
		/// <remarks>
		/// The <see cref="IWindow"/> referenced by the <see cref="IActionSourceHost"/>
		/// is undefined after a <see cref="Detach"/> call,
		/// thus, make sure you have NO dependencies to the
		/// <see cref="IActionSourceHost.HostingContainer"/>
		/// property when you invoke <see cref="Detach"/>.
		/// </remarks>
		/// <returns>The previously attached <see cref="IWindow"/> instance.</returns>
		IWindow Detach();
		#endregion Interface IActionSourceHost

		#region Events
		/// <summary>
		/// Occurs when an <see cref="IActionSource"/> has been added.
		/// </summary>
		event EventHandler<DataEventArgs<IActionSource>> ActionSourceAdded;

		/// <summary>
		/// Occurs when an <see cref="IActionSource"/> has been removed.
		/// </summary>
		event EventHandler<DataEventArgs<IActionSource>> ActionSourceRemoved;
		#endregion Events

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="IActionSourceHost"/>
		/// is currently active or not.
		/// </summary>
		bool IsActive { get; set; }
	}
}
