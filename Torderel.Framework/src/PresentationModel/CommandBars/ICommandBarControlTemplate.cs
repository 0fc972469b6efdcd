using System.Collections.ObjectModel;
using System.Drawing;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Define a template for a generic command bar control.
	/// </summary>
	public interface ICommandBarControlTemplate : IKeyedObject
	{
		#region ---- Methods ----

		/// <summary>
		/// Adds a new command bar control template to this command bar control template.
		/// </summary>
		/// <param name="controlTemplateToAdd">The command bar control template to add.</param>
		[ContractAnnotation( "controlTemplateToAdd:null => halt" )]
		void AddControlTemplate([NotNull]ICommandBarControlTemplate controlTemplateToAdd);

		/// <summary>
		/// Adds a new command bar control template to this command bar control template.
		/// </summary>
		/// <param name="controlTemplateToAdd">The command bar control template to added.</param>
		/// <param name="siblingBeforeControlTemplate">The sibling command bar control template before which the control template is to be added.</param>
		[ContractAnnotation( "controlTemplateToAdd:null => halt" )]
		void AddControlTemplate([NotNull]ICommandBarControlTemplate controlTemplateToAdd, [CanBeNull]ICommandBarControlTemplate siblingBeforeControlTemplate);

		/// <summary>
		/// Adds a new command bar control template to this command bar control template.
		/// </summary>
		/// <param name="controlTemplateToAdd">The command bar control template to added.</param>
		/// <param name="siblingControlTemplate">The sibling command bar control template after which the control template is to be added.</param>
		[ContractAnnotation( "controlTemplateToAdd:null => halt" )]
		void AddControlTemplateAfter([NotNull]ICommandBarControlTemplate controlTemplateToAdd, [CanBeNull]ICommandBarControlTemplate siblingControlTemplate);

		/// <summary>
		/// Adds a new command bar control template to this command bar control template.
		/// </summary>
		/// <param name="controlTemplateToAdd">The command bar control template to added.</param>
		/// <param name="siblingControlTemplate">The sibling command bar control template before which the control template is to be added.</param>
		[ContractAnnotation( "controlTemplateToAdd:null => halt" )]
		void AddControlTemplateBefore([NotNull]ICommandBarControlTemplate controlTemplateToAdd, [CanBeNull]ICommandBarControlTemplate siblingControlTemplate);

		/// <summary>
		/// Performs the command bar control action corresponding to this command bar control template.
		/// </summary>
		void Perform();

		/// <summary>
		/// Removes the specified command bar control template from this command bar control template.
		/// </summary>
		/// <param name="controlTemplateToRemove">The command bar control template to remove.</param>
		[ContractAnnotation( "controlTemplateToRemove:null => halt" )]
		void RemoveControlTemplate([NotNull]ICommandBarControlTemplate controlTemplateToRemove);

		/// <summary>
		/// Shows the smart part related to this command bar control template inside the shell workspace.
		/// </summary>
		/// <param name="smartPart">The smart part to show.</param>
		[ContractAnnotation( "smartPart:null => halt" )]
		void Show([NotNull]ISmartPart smartPart);

		#endregion

		#region ---- Properties ----

		/// <summary>
		/// Gets a collection of custom data objects.
		/// </summary>
		/// <value>A collection of custom data objects.</value>
		[NotNull]
		IKeyValueDictionary<string, object> CustomData { get; }

		/// <summary>
		/// Gets a collection of custom defined parameters.
		/// </summary>
		/// <value>A collection of custom defined parameters.</value>
		[NotNull]
		IKeyValueDictionary<string, string> CustomParameters { get; }

		/// <summary>
		/// Gets or sets a bool value whether a command bar control created from the command bar control template will be preceeded by a separator or not.
		/// </summary>
		/// <value>True or False, depending on whether a command bar control created from the command bar control template will be preceeded by a separator or not.</value>
		bool BeginGroup { get; set; }

		/// <summary>
		/// Gets a collection of sub command bar control templates to this command bar control template.
		/// </summary>
		/// <value>A collection of command bar control templates.</value>
		[NotNull]
		ReadOnlyCollection<ICommandBarControlTemplate> ControlTemplates { get; }

		/// <summary>
		/// Gets or sets a bool value indicating whether a command bar control created from the command bar control template will be drawn depressed or not.
		/// </summary>
		/// <value>True or False, depending on whether a command bar control created from the command bar control template will be drawn depressed or not.</value>
		bool IsChecked { get; set; }

		/// <summary>
		/// Gets or sets a bool value indicating whether the command bar control created from this command bar control template is the default control in context menus or not.
		/// </summary>
		/// <value>True or False, depending on whether the command bar control created from this command bar control template is the default control in a context menu or not.</value>
		bool IsDefaultInContextMenu { get; set; }

		/// <summary>
		/// Gets the command bar host for the command bar control template.
		/// </summary>
		/// <value>The command bar host for the command bar control template.</value>
		ICommandBarHost Host { get; }

		/// <summary>
		/// Gets the name of the command bar control template.
		/// </summary>
		/// <value>The name of the command bar control template.</value>
		string Name { get; }

		/// <summary>
		/// Gets the platform's native object for the command bar control template.
		/// </summary>
		/// <value>The underlying platform's native command bar control template object.</value>
		[NotNull]
		object PlatformObject { get; }

		/// <summary>
		/// Gets or sets the keyboard shortcut displayed in the command bar control template caption, e.g. "Ctrl+C".
		/// </summary>
		/// <value>The keyboard shortcut displayed in the command bar control template caption, e.g. "Ctrl+C".</value>
		string Shortcut { get; set; }

		/// <summary>
		/// Gets or sets the priority of the command bar control template.
		/// </summary>
		/// <value>A value between 0 and 1000.</value>
		int Priority { get; set; }

		/// <summary>
		/// Gets the presentation style of the command bar control template.
		/// </summary>
		/// <value>The presentation style of the  command bar control template.</value>
		CommandBarControlTemplateStyle Style { get; }

		/// <summary>
		/// Gets or sets a bool value whether to show text for the command bar control created from the command bar control template or not.
		/// </summary>
		/// <value>True or False, depending on whether to show text for the command bar control created from the command bar control template or not.</value>
		bool ShowText { get; set; }

		/// <summary>
		/// Gets or sets a bool value whether to show an image for the command bar control created from the command bar control template or not.
		/// </summary>
		/// <value>True or False, depending on whether to show an image for the command bar control created from the command bar control template or not.</value>
		bool ShowImage { get; set; }

		/// <summary>
		/// Gets or sets the text to be displayed for the command bar control.
		/// </summary>
		/// <value>The text to be displayed for the command bar control.</value>
		string Text { get; set; }

		/// <summary>
		/// Gets or sets the image to be displayed for the command bar control.
		/// </summary>
		/// <value>The image to be displayed for the command bar control.</value>
		Image Image { get; set; }

		/// <summary>
		/// Gets or sets the tool tip text to be displayed for the command bar control.
		/// </summary>
		/// <value>The tool tip text to be displayed for the command bar control.</value>
		string ToolTipText { get; set; }

		/// <summary>
		/// Gets or sets a bool value indicating whether to show the command bar control created from the command control bar template or not.
		/// </summary>
		/// <value>True or False, depending on whether to show the command bar control created from the command control bar template or not.</value>
		bool Visible { get; set; }

		/// <summary>
		/// Gets or sets a bool value indicating whether to enable the command bar control created from the command control bar template or not.
		/// </summary>
		/// <value>True or False, depending on whether to enable the command bar control created from the command control bar template or not.</value>
		bool Enabled { get; set; }

		#endregion
	}
}
