namespace Torderel.Framework.PresentationModel.CommandBars
{
	/// <summary>
	/// Defines the event type of a specific command bar host event.
	/// </summary>
	public enum CommandBarHostEventType
	{
		/// <summary>
		/// The command bar host event type is not defined.
		/// </summary>
		None = 0,

		/// <summary>
		/// The command bar host event type is defined as 'RunCommand'.
		/// </summary>
		RunCommand = 1,
	}
}
