using System.Collections.ObjectModel;
using System.Drawing;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines a generic command bar;
	/// </summary>
	public interface ICommandBar : IKeyedObject
	{
		#region ---- Methods ----

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlTemplate">The command bar control template.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplate:null => halt")]
		ICommandBarControl AddNewControl([NotNull]ICommandBarControlTemplate controlTemplate);

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlTemplateKey">The command bar control template key.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplateKey:null => halt")]
		ICommandBarControl AddNewControl([NotNull]string controlTemplateKey);

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlKey">The command bar control key.</param>
		/// <param name="controlTemplate">The command bar control template.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlKey:null => halt; controlTemplate:null => halt")]
		ICommandBarControl AddNewControl([NotNull]string controlKey, [NotNull]ICommandBarControlTemplate controlTemplate);

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlTemplate">The command bar control template.</param>
		/// <param name="siblingControl">The sibling control after which the new control is to be created.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplate:null => halt")]
		ICommandBarControl AddNewControlAfter([NotNull]ICommandBarControlTemplate controlTemplate, [CanBeNull]ICommandBarControl siblingControl);

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlTemplateKey">The command bar control template.</param>
		/// <param name="siblingControlKey">The sibling control key after which the new control is to be created.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplateKey:null => halt")]
		ICommandBarControl AddNewControlAfter([NotNull]string controlTemplateKey, [CanBeNull]string siblingControlKey);

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlTemplate">The command bar control template.</param>
		/// <param name="siblingControl">The sibling control before which the new control is to be created.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplate:null => halt")]
		ICommandBarControl AddNewControlBefore([NotNull]ICommandBarControlTemplate controlTemplate, [CanBeNull]ICommandBarControl siblingControl);

		/// <summary>
		/// Adds a new command bar control to the end of this CommandBar.
		/// </summary>
		/// <param name="controlTemplateKey">The command bar control template key.</param>
		/// <param name="siblingControlKey">The sibling control key before which the new control is to be created.</param>
		/// <returns>The new added command bar control object.</returns>
		[NotNull]
		[ContractAnnotation("controlTemplateKey:null => halt")]
		ICommandBarControl AddNewControlBefore([NotNull]string controlTemplateKey, [CanBeNull]string siblingControlKey);

		/// <summary>
		/// Gets the command bar control for the specified key.
		/// </summary>
		/// <param name="controlKey">The command bar control key.</param>
		/// <returns>The command bar control for the specified key.</returns>
		[NotNull]
		[ContractAnnotation("controlKey:null => halt")]
		[Pure]
		ICommandBarControl GetControl([NotNull]string controlKey);

		/// <summary>
		/// Removes the specified command bar control from this command bar control collection based on its key.
		/// </summary>
		/// <param name="controlKeyToRemove">The key of command bar control to be removed.</param>
		[ContractAnnotation("controlKeyToRemove:null => halt")]
		void RemoveControl([NotNull]string controlKeyToRemove);

		/// <summary>
		/// Removes the specified command bar control from this command bar control collection.
		/// </summary>
		/// <param name="controlToRemove">Command bar control to be removed.</param>
		[ContractAnnotation("controlToRemove:null => halt")]
		void RemoveControl([NotNull]ICommandBarControl controlToRemove);

		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets the collection of command bar controls contained in this command bar.
		/// </summary>
		/// <value>The collection of command bar controls contained in this command bar.</value>
		[NotNull]
		ReadOnlyCollection<ICommandBarControl> Controls { get; }

		/// <summary>
		/// Gets or sets the column where the command bar is located in a docked command bar row.
		/// </summary>
		/// <value>The column where the command bar is located in a docked row.</value>
		int DockedColumn { get; set; }

		/// <summary>
		/// Gets or sets the docked row position of the command bar.
		/// </summary>
		/// <value>The docked row position of the command bar.</value>
		int DockedRow { get; set; }

		/// <summary>
		/// Gets or sets a bool value indicating whether in a docked command bar row, with more command bars docked
		/// in the row than can actually fit, the first command bar is draw to fill the remaining space ( true ) or
		/// just docked the specified amount of pixel.
		/// </summary>
		/// <value>True or False, depending on whether the first docked command bar is resized to use remaining space or not.</value>
		bool FillEntireRow { get; set; }

		/// <summary>
		/// Gets or sets the x/y-position where the command bar is positioned when it is in floating position.
		/// </summary>
		/// <value>The x/y-position where the command bar is positioned when it is in floating position.</value>
		Point FloatingPosition { get; set; }

		/// <summary>
		/// Gets or sets the size of a command bar when it is in floating position.
		/// </summary>
		/// <value>The size of a command bar when it is in floating position.</value>
		Size FloatingSize { get; set; }

		/// <summary>
		/// Gets the command bar host for the current command bar.
		/// </summary>
		/// <value>The command bar host for the current command bar.</value>
		ICommandBarHost Host { get; }

		/// <summary>
		/// Gets or sets a bool value whether a command bar can be moved or not.
		/// </summary>
		/// <value>True or False, depending on whether a command bar can be moved or not.</value>
		bool Locked { get; set; }

		/// <summary>
		/// Gets or sets the name of the command bar.
		/// </summary>
		/// <value>The name of the command bar.</value>
		string Name { get; set; }

		/// <summary>
		/// Gets the platform's native object for this command bar.
		/// </summary>
		/// <value>The underlying platform's native command bar object.</value>
		object PlatformObject { get; }

		/// <summary>
		/// Gets or sets the position of the command bar within the hosted container.
		/// </summary>
		/// <value>The position of the command bar within the hosted container.</value>
		CommandBarPosition Position { get; set; }

		/// <summary>
		/// Gets or sets the horizontal position of the command bar within its docked command bar row.
		/// </summary>
		/// <value>The horizontal position of the command bar within its docked command bar row.</value>
		int PositionInRow { get; set; }

		/// <summary>
		/// Gets or sets the flag that indicates if this command bar will be used for the built-in search functionality of the application.
		/// </summary>
		/// <value>True or False, depending on whether this command bar will be used for the built-in search functionality of the application.</value>
		bool SearchSlotEnabled { get; set; }

		/// <summary>
		/// Gets the presentation style of the command bar.
		/// </summary>
		/// <value>The presentation style of the  command bar.</value>
		CommandBarStyle Style { get; }

		/// <summary>
		/// Gets or sets a bool value indicating whether the command bar shall be visible or not.
		/// </summary>
		/// <value>True or False, depending on whether the command bar shall be visible or not.</value>
		bool Visible { get; set; }

		#endregion
	}
}
