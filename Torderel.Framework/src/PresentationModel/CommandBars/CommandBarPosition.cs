namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines the position of a command bar.
	/// </summary>
	public enum CommandBarPosition
	{
		/// <summary>
		/// If this value is set by the user, the position value is not used to position the command bar.
		/// </summary>
		None = 0,

		/// <summary>
		/// The command bar is positioned at the top of the client aerea, below the system menu.
		/// </summary>
		Top = 1,

		/// <summary>
		/// The command bar is positioned at the bottom of the client area, above the status line.
		/// </summary>
		Bottom = 2,

		/// <summary>
		/// The command bar is positioned at the left side of the client area.
		/// </summary>
		Left = 3,

		/// <summary>
		/// The command bar is positioned at the right side of the client area.
		/// </summary>
		Right = 4,

		/// <summary>
		/// The command bar is positioned as a floating window.
		/// </summary>
		Floating = 5,

		/// <summary>
		/// The command bar is positioned in the order defined by library.
		/// The order is from top to bottom, from left to right.
		/// Top first, then Left, Right, Bottom and floating command bars are setup at their default position.
		/// </summary>
		Default = 6,
	}
}
