namespace Torderel.Framework.RemoteServices.Messaging {
	public enum MessageType {
		/// <summary>
		/// State is 0, the default for an unset MessageType.
		/// </summary>
		State,
		Queue
	}
}
