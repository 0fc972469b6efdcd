using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Provides the interface of the TORDEREL ServiceBus to cache the results of processes.
	/// </summary>
	public interface ICacheManager
	{
		/// <summary>
		/// Gets the stored result for the ticket with the specified id.
		/// </summary>
		/// <param name="ticketId">The id of the ticket.</param>
		/// <returns>The stored <see cref="Request"/>, or null if none is stored.</returns>
		[CanBeNull]
		Request GetStoredNotification([NotNull] string ticketId);

		/// <summary>
		/// Stores the result of a process for the specified ticket.
		/// </summary>
		/// <param name="ticket">The ticket of the process.</param>
		/// <param name="request">The result data of the process.</param>
		void StoreNotification([NotNull] Acknowledgement ticket, [NotNull] Request request);
	}
}
