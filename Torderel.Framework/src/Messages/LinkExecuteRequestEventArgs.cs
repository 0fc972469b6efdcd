using System;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// Event arguments for a link execution request.
	/// </summary>
	public class LinkExecuteRequestEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are captured as passed; neither is checked for null.
		/// </summary>
		private readonly string linkId;
		private readonly IMessageObject messageObject;
	
		/// <summary>
		/// Initializes a new instance of the <see cref="LinkExecuteRequestEventArgs"/> class.
		/// </summary>
		/// <param name="linkId">The identification of the <see cref="Link"/>. </param>
		/// <param name="messageObject">The message object of type <see cref="IMessageObject"/>.</param>
		public LinkExecuteRequestEventArgs(string linkId, IMessageObject messageObject)
		{
			// The link id is stored as given, whitespace included, so handlers must match it as
			// given.
			this.linkId = linkId;           
			this.messageObject = messageObject;
		}

		/// <summary>
		/// Gets the message object.
		/// </summary>
		/// <value>The message object of type <see cref="IMessageObject"/>.</value>
		public IMessageObject MessageObject
		{
			get
			{
				// This is the same object passed to the constructor.
				return this.messageObject;
			}
		}

		/// <summary>
		/// Gets the link id.
		/// </summary>
		/// <value>The link id.</value>
		public string LinkId
		{
			get { return linkId; }
		}

	}
}
