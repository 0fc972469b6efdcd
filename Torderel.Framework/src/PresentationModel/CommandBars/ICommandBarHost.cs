using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using System.Collections.ObjectModel;
using System;

namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines the host for generic command bars and command bar controls.
	/// </summary>
	public interface ICommandBarHost : IKeyedObject
	{
		#region ---- Methods ----

		/// <summary>
		/// Adds command bar to the command bar host.
		/// </summary>
		/// <param name="commandBarKey">The unique key for the command bar.</param>
		/// <param name="commandBarStyle">The command bar style to set up the inner workings of the command bar</param>
		/// <returns>The new created command bar object.</returns>
		[NotNull]
		ICommandBar AddNewCommandBar(string commandBarKey, CommandBarStyle commandBarStyle);

		/// <summary>
		/// Adds a new command bar control template to the command bar host.
		/// </summary>
		/// <param name="controlTemplateKey">The unique key for the command bar control template.</param>
		/// <param name="controlTemplateName">The name of the command bar control template.</param>
		/// <param name="controlTemplateStyle">The style of the command bar control template.</param>
		/// <returns>The new created command bar control template object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplateKey:null => halt")]
		ICommandBarControlTemplate AddNewControlTemplate([NotNull]string controlTemplateKey, string controlTemplateName, CommandBarControlTemplateStyle controlTemplateStyle);

		/// <summary>
		/// Adds a reference of an command bar control template to a command bar control template.
		/// </summary>
		/// <param name="referencingControlTemplateKey">The key of the command bar control template that references a command bar control template.</param>
		/// <param name="referencedControlTemplateKey">The key of the command bar control template to be referenced.</param>
		[ContractAnnotation("referencingControlTemplateKey:null => halt; referencedControlTemplateKey:null => halt")]
		void AddControlTemplateReference([NotNull]string referencingControlTemplateKey, [NotNull]string referencedControlTemplateKey);

		/// <summary>
		/// Adds a reference of an command bar control template to a command bar control template.
		/// </summary>
		/// <param name="referencingControlTemplateKey">The key of the command bar control template that references a command bar control template.</param>
		/// <param name="referencedControlTemplateKey">The key of the command bar control template to be referenced.</param>
		/// <param name="siblingControlTemplateKey">The sibling command bar control template before which the referenced command bar control is to be added.</param>
		[ContractAnnotation("referencingControlTemplateKey:null => halt; referencedControlTemplateKey:null => halt")]
		void AddControlTemplateReference([NotNull]string referencingControlTemplateKey, [NotNull]string referencedControlTemplateKey, [CanBeNull]string siblingControlTemplateKey);

		/// <summary>
		/// Adds a reference of an command bar control template to a command bar control template.
		/// </summary>
		/// <param name="referencingControlTemplateKey">The key of the command bar control template that references a command bar control template.</param>
		/// <param name="referencedControlTemplateKey">The key of the command bar control template to be referenced.</param>
		/// <param name="siblingControlTemplateKey">The sibling command bar control template after which the referenced command bar control is to be added.</param>
		[ContractAnnotation("referencingControlTemplateKey:null => halt; referencedControlTemplateKey:null => halt")]
		void AddControlTemplateReferenceAfter([NotNull]string referencingControlTemplateKey, [NotNull]string referencedControlTemplateKey, [CanBeNull]string siblingControlTemplateKey);

		/// <summary>
		/// Adds a reference of an command bar control template to a command bar control template.
		/// </summary>
		/// <param name="referencingControlTemplateKey">The key of the command bar control template that references a command bar control template.</param>
		/// <param name="referencedControlTemplateKey">The key of the command bar control template to be referenced.</param>
		/// <param name="siblingControlTemplateKey">The sibling command bar control template before which the referenced command bar control is to be added.</param>
		[ContractAnnotation("referencingControlTemplateKey:null => halt; referencedControlTemplateKey:null => halt")]
		void AddControlTemplateReferenceBefore([NotNull]string referencingControlTemplateKey, [NotNull]string referencedControlTemplateKey, [CanBeNull]string siblingControlTemplateKey);

		/// <summary>
		/// Attaches the command bar host to the target native item like platform's menu, control or toolbar.
		/// </summary>
		/// <param name="hostingContainer">The native UI component used to attach this command bar host to. Allowed types are inheritors of the UI framework's ContainerControl class.</param>
		[ContractAnnotation("hostingContainer:null => halt")]
		void Attach([NotNull]object hostingContainer);

		/// <summary>
		/// Attaches a control to be to a control that allows to run a ContextMenu.
		/// </summary>
		/// <param name="itemToAttach">The item to attach the context menu to.</param>
		/// <param name="controlTemplateKey">The key of the control template.</param>
		[ContractAnnotation("itemToAttach:null => halt")]
		void AttachContextMenu([NotNull]object itemToAttach, string controlTemplateKey);

		/// <summary>
		/// Detaches the command bar host from its native UI component it is attached to.
		/// </summary>
		/// <returns>The native UI component the host has been detachted from, or <see langword="null"/> if the host is not attached.</returns>
		[CanBeNull]
		object Detach();

		/// <summary>
		/// Detaches the context menu from the control.
		/// </summary>
		/// <param name="itemToDetach">The item to detach the context menu from.</param>
		[ContractAnnotation("itemToDetach:null => halt")]
		void DetachContextMenu([NotNull]object itemToDetach);

		/// <summary>
		/// Gets the command bar for the specified key.
		/// </summary>
		/// <param name="commandBarKey">The key of the command bar.</param>
		/// <returns>The ICommandBar object for the specified key. If there is no command bar for the specified key, null is returned.</returns>
		[NotNull]
		[ContractAnnotation("commandBarKey:null => halt")]
		ICommandBar GetCommandBar([NotNull]string commandBarKey);

		/// <summary>
		/// Gets the command bar control template for the specified key.
		/// </summary>
		/// <param name="controlTemplateKey">The key of the command bar control template.</param>
		/// <returns>The command bar control template for the specified key. If there is no control template for the specified key, null is returned.</returns>
		[CanBeNull]
		[ContractAnnotation("controlTemplateKey:null => halt")]
		ICommandBarControlTemplate GetControlTemplate([NotNull]string controlTemplateKey);

		/// <summary>
		/// Performs the action of the specified CommandControlBarTemplate.
		/// </summary>
		/// <param name="controlTemplateKey">The key of the command bar control template.</param>
		[ContractAnnotation("controlTemplateKey:null => halt")]
		void Perform([NotNull]string controlTemplateKey);

		/// <summary>
		/// Performs the action of the specified CommandControlBarTemplate. This includes performing the action of its controls.
		/// </summary>
		/// <param name="controlTemplate">The command bar control template.</param>
		[ContractAnnotation("controlTemplate:null => halt")]
		void Perform([NotNull]ICommandBarControlTemplate controlTemplate);

		/// <summary>
		/// Removes all command bar control templates from the command bar host.
		/// </summary>
		void RemoveAllControlTemplates();

		/// <summary>
		/// Removes all command bars from the command bar host.
		/// </summary>
		void RemoveAllCommandBars();

		/// <summary>
		/// Removes the specified command bar from the command bar host.
		/// </summary>
		/// <param name="commandBarKey">The key of the command bar to remove.</param>
		[ContractAnnotation("commandBarKey:null => halt")]
		void RemoveCommandBar([NotNull]string commandBarKey);

		/// <summary>
		/// Removes the specified command bar from the command bar host.
		/// </summary>
		/// <param name="commandBar">The command bar to remove.</param>
		[ContractAnnotation("commandBar:null => halt")]
		void RemoveCommandBar([NotNull]ICommandBar commandBar);

		/// <summary>
		/// Removes the specified command bar control template from the command bar host.
		/// </summary>
		/// <param name="controlTemplateKey">The key of the command bar control template to remove.</param>
		[ContractAnnotation("controlTemplateKey:null => halt")]
		void RemoveControlTemplate([NotNull]string controlTemplateKey);

		/// <summary>
		/// Removes the specified command bar control template from the command bar host.
		/// </summary>
		/// <param name="controlTemplate">The command bar control template to remove.</param>
		[ContractAnnotation("controlTemplate:null => halt")]
		void RemoveControlTemplate([NotNull]ICommandBarControlTemplate controlTemplate);

		/// <summary>
		/// Begins the update actions to avoid flickering on status changes.
		/// </summary>
		void BeginUpdate();

		/// <summary>
		/// Ends the update actions to avoid flickering on status changes and invalidates the host.
		/// </summary>
		void EndUpdate();

		/// <summary>
		/// Ends the update actions to avoid flickering on status changes, optionally invalidating the host.
		/// </summary>
		/// <param name="invalidate">If <c>true</c>, the host will be invalidated.</param>
		void EndUpdate(bool invalidate);

		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets the collection of all command bar objects that have been added to this command bar host.
		/// </summary>
		/// <value>The collection of all command bar objects that have been added to this command bar host.</value>
		[NotNull]
		ReadOnlyCollection<ICommandBar> CommandBars { get; }

		/// <summary>
		/// Gets the collection of all command bar control templates that have been added to this command bar host.
		/// </summary>
		/// <value>The collection of all command bar control templates that have been added to this command bar host.</value>
		[NotNull]
		ReadOnlyCollection<ICommandBarControlTemplate> ControlTemplates { get; }

		/// <summary>
		/// Gets the container to which this command bar host is attached. If the command bar host is not attached, <see langword="null"/> ( <c>Nothing</c> in Visual Basic) is returned.
		/// </summary>
		/// <value>The native UI component to which this command bar host is attached or <see langword="null"/> if the host is not attached. Typically this is a type like <c>ToolStripContainer</c> (WinForms) or <c>Window</c> (WPF).</value>
		IWindow HostingContainer { get; }

		/// <summary>
		/// Gets a bool value indicating whether the command bar host is attached to a native UI component.
		/// </summary>
		/// <value>True if the command bar host is attached to a native UI component; otherwise, false.</value>
		bool IsAttached { get; }

		/// <summary>
		/// Gets the platform's native object for this command bar host.
		/// </summary>
		/// <value>The underlying platform's native command bar container object.</value>
		[NotNull]
		object PlatformObject { get; }

		/// <summary>
		/// Gets a bool value indicating, if this host will react on status changes.
		/// </summary>
		/// <value>True, if this host will not react on status changes, otherwise false.</value>
		bool IsUpdating { get; }

		/// <summary>
		/// Occurs when the command bar host is showing the context menu.
		/// </summary>
		event EventHandler<DataEventArgs<ICommandBarControlTemplate>> BeforeContextMenuShowing;

		/// <summary>
		/// Occurs when the command bar host raises a command bar host event.
		/// </summary>
		event EventHandler<CommandBarHostEventArgs> CommandBarHostEvent;

		#endregion
	}
}
