namespace Torderel.Framework.DirectStart
{
	/// <summary>
	/// Provides data for the <see cref="IDirectStart.ClientActivating"/> event.
	/// </summary>
	public class DirectStartServerActivatingEventArgs
		: System.EventArgs
	{

		/// <summary>
		/// Gets or sets a value indicating whether the message was handled by the Direct Start server implementation
		/// </summary>
		/// <value>
		/// 	<c>true</c> if handled; otherwise, <c>false</c>.
		/// </value>
		public bool Handled
		{
			// Defaults to false; a handler sets it to true to mark the activation as taken care
			// of.
			get;
			set;
		}
	}
}
