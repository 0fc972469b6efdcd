using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines a generic command bar control.
	/// </summary>
	public interface ICommandBarControl : IKeyedObject
	{
		#region ---- Properties ----

		/// <summary>
		/// Gets the command bar which holds the command bar control.
		/// </summary>
		/// <value>The command bar which holds the command bar control.</value>
		[NotNull]
		ICommandBar CommandBar { get; }

		/// <summary>
		/// Gets the command bar control template of this command bar control.
		/// </summary>
		/// <value>The command bar control template of this command bar control.</value>
		[NotNull]
		ICommandBarControlTemplate ControlTemplate { get; }

		/// <summary>
		/// Gets the platform's native object for the command bar control.
		/// </summary>
		/// <value>The underlying platform's native command bar control object.</value>
		[NotNull]
		object PlatformObject { get; }

		/// <summary>
		/// Gets or sets the text of the command bar control.
		/// </summary>
		/// <value>The text of the command bar control.</value>
		string Text { get; set; }

		#endregion
	}
}
