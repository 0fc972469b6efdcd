namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// The help event type.
	/// </summary>
	public enum HelpEventType
	{
		/// <summary>
		/// <para>An undefined event type.</para>
		/// </summary>
		Undefined = -1,

		/// <summary>
		/// <para>A help request event.</para>
		/// <para>This event should be fired when ever a help function is requested.</para>
		/// <para>A sample could be: an executed help link ref or an triggered context help command.</para>
		/// </summary>
		HelpRequest = 0,

		/// <summary>
		/// <para>A help register event.</para>
		/// <para>This event should be fired when ever a new object is registered as help object.</para>
		/// <para>A sample could be: an added help info or an added help object adapter.</para>
		/// </summary>
		HelpRegister = 1,

		/// <summary>
		/// <para>A help support event.</para>
		/// <para>This event should be fired when ever a new object is registered as help support object.</para>
		/// <para>A sample could be: an associted help info or a help object info with a help object adapter.</para>
		/// </summary>
		HelpSupport = 2
	}
}
