using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Offers the member functions to use a <see cref="NotificationBoard"/>, to send
	/// <see cref="Notification"/>s regarding a specific <see cref="Ticket"/> and
	/// to subscribe to these messages.
	/// </summary>
	public interface IMessenger
	{
		/// <summary>
		/// Absonnieren der <see cref="Notification"/>s
		/// </summary>
		/// <param name="subscriber">ein Empfänger der Meldungen</param>
		[ContractAnnotation("subscriber:null => halt")]
		void Subscribe([NotNull] IServiceBusStatusSubscriber subscriber);

		/// <summary>
		/// Deabsonnieren der <see cref="Notification"/>s
		/// </summary>
		/// <param name="subscriber">ein Empfänger der Meldungen</param>
		[ContractAnnotation("subscriber:null => halt")]
		void Unsubscribe([NotNull] IServiceBusStatusSubscriber subscriber);

		/// <summary>
		/// Fügt eine <see cref="Notification"/> dem Notification
		/// Board hinzu.
		/// </summary>
		/// <param name="ticket">die Statusmeldung</param>
		[ContractAnnotation("ticket:null => halt")]
		void EnqueueNotification([NotNull] Notification ticket);
	}
}
