namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines the type of control templates.
	/// </summary>
	public enum CommandBarControlTemplateStyle
	{
		/// <summary>
		/// No style specified.
		/// </summary>
		None = 0,

		/// <summary>
		/// Control template is used to display a label.
		/// </summary>
		Label = 1,

		/// <summary>
		/// Control template is used to display a MDI window list control.
		/// </summary>
		MdiWindowList = 2,

		/// <summary>
		/// Control template is used to display a MRU list control.
		/// </summary>
		MruList = 3,

		/// <summary>
		/// Control template is used to present a tool bar control.
		/// </summary>
		ToolBarList = 4,

		/// <summary>
		/// Control template is used to present a popup menu control.
		/// </summary>
		PopupMenu = 5,

		/// <summary>
		/// Control template is used to present a push button control.
		/// </summary>
		PushButton = 6,

		/// <summary>
		/// Control template is used to present a state button control.
		/// </summary>
		StateButton = 7,

		/// <summary>
		/// Control template is used to present a state button set control.
		/// </summary>
		StateButtonSet = 8,

		/// <summary>
		/// Control template is used to display an embedded workspace control which sizes to its content. If control does not display in full, it is clipped.
		/// </summary>
		Workspace = 9,

		/// <summary>
		/// Control template is used to display an embedded workspace control which sizes to its content. If control does not display in full, a scroll bar is displayed.
		/// </summary>
		DropDownWorkspace = 10,

		/// <summary>
		/// Control template is used to present a popup menu control with a splitted starter button.
		/// </summary>
		PopupMenuSegmented = 11,

		/// <summary>
		/// Control template is used to display an embedded workspace control which dynamically resizes to its content.
		/// </summary>
		AutoSizeWorkspace = 12,

		// Names the VVpro presentation uses for the same styles (aliases, no new styles):
		// buttons and menu entries are push buttons, menus and context menus popup menus,
		// radio button hosts state button sets.
		Button = PushButton,
		Action = PushButton,
		Text = PushButton,
		ImageAndText = PushButton,
		TextAndImage = PushButton,
		MenuItem = PushButton,
		ToolStripMenuItem = PushButton,
		CommandBarButton = PushButton,
		ppMenuContext = PushButton,
		Menu = PopupMenu,
		Popup = PopupMenu,
		ppTop = PopupMenu,
		ContextMenuStrip = PopupMenu,
		ToolStripDropDownMenu = PopupMenu,
		CommandBarPopUp = PopupMenu,
		Group = PopupMenu,
		List = PopupMenu,
		RadioButtonHost = StateButtonSet
	}
}
