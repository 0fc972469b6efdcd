using Torderel.Framework.EventModel;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// This event is raised to handle a message for a specific topic.
	/// </summary>
	/// <typeparam name="T">Class to be used as event argument type.</typeparam>
	public class MessageEventArgs<T> : DataEventArgs<T>
	{
		/// <summary>
		/// The topic is fixed at construction and is not checked for null or empty.
		/// </summary>
		private readonly string eventTopic;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:MessageEventArgs<T>"/> class.
		/// </summary>
		/// <param name="eventTopic">The topic that is related to the message.</param>
		/// <param name="data">The <typeparam name="T"/> object that represents the message.</param>
		public MessageEventArgs(string eventTopic, T data) : base(data)
		{
			// The payload goes to the base class; only the topic is kept here.
			this.eventTopic = eventTopic;
		}

		/// <summary>
		/// Gets the topic.
		/// </summary>
		/// <value>The topic that is related to the message.</value>
		public string Topic
		{
			get { return eventTopic; }
		}
	}
}
