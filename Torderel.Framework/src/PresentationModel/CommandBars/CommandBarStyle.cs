namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines the presentation style of a command bar.
	/// </summary>
	public enum CommandBarStyle
	{
		/// <summary>
		/// No command bar style specified.
		/// </summary>
		None = 0,

		/// <summary>
		/// Command bar is presented as a tool bar.
		/// </summary>
		ToolBar = 1,

		/// <summary>
		/// Command bar is presented as a menu bar.
		/// </summary>
		MenuBar = 2,

		/// <summary>
		/// Command bar is presented as a popup bar.
		/// </summary>
		PopupBar = 3,

        /// <summary>
        /// Command bar is presented as a ribbon.
        /// </summary>
        RibbonBar = 4,
    }
}
