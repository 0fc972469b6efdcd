using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// Provides the interface of the TORDEREL ServiceBus to execute processes, to subscribe to their
	/// status messages and to request their results.
	/// </summary>
	public interface ITorderelServiceBus
	{
		/// <summary>
		/// Starts the specified process asynchronously.
		/// </summary>
		/// <param name="processName">Name of the process that is to be started.</param>
		/// <param name="context">BusinessObject that is processed.</param>
		/// <returns><see cref="Acknowledgement"/> for further identification.</returns>
		[NotNull]
		Acknowledgement ExecuteProcess([NotNull] string processName, BusinessObject context);

		/// <summary>
		/// Starts the specified process asynchronously.
		/// </summary>
		/// <param name="processName">Name of the process that is to be started.</param>
		/// <param name="context">BusinessObject that is processed.</param>
		/// <param name="oldTicket">A previous ticket.</param>
		/// <returns><see cref="Acknowledgement"/> for further identification.</returns>
		[NotNull]
		Acknowledgement ExecuteProcess([NotNull] string processName, BusinessObject context, [CanBeNull] Acknowledgement oldTicket);

		/// <summary>
		/// Executes the specified process directly, so that the caller is blocked until it has finished.
		/// </summary>
		/// <param name="processName">Name of the process that is to be started.</param>
		/// <param name="context">BusinessObject that is processed.</param>
		/// <returns><see cref="Acknowledgement"/> for further identification.</returns>
		[NotNull]
		Acknowledgement ExecuteProcessSynchron([NotNull] string processName, BusinessObject context);

		/// <summary>
		/// Executes the specified process directly, so that the caller is blocked until it has finished.
		/// </summary>
		/// <param name="processName">Name of the process that is to be started.</param>
		/// <param name="context">BusinessObject that is processed.</param>
		/// <param name="oldTicket">A previous ticket.</param>
		/// <returns><see cref="Acknowledgement"/> for further identification.</returns>
		[NotNull]
		Acknowledgement ExecuteProcessSynchron([NotNull] string processName, BusinessObject context, [CanBeNull] Acknowledgement oldTicket);

		/// <summary>
		/// Subscribes to the <see cref="Notification"/>s.
		/// </summary>
		/// <param name="subscriber">The receiver of the notifications.</param>
		[ContractAnnotation("subscriber:null => halt")]
		void Subscribe([NotNull] IServiceBusStatusSubscriber subscriber);

		/// <summary>
		/// Unsubscribes from the <see cref="Notification"/>s.
		/// </summary>
		/// <param name="subscriber">The receiver of the notifications.</param>
		[ContractAnnotation("subscriber:null => halt")]
		void Unsubscribe([NotNull] IServiceBusStatusSubscriber subscriber);

		/// <summary>
		/// Requests the result data of the process referenced by the specified notification.
		/// </summary>
		/// <param name="ticket">The notification of the process.</param>
		/// <returns>The result data, or null if none is available.</returns>
		[CanBeNull]
		[ContractAnnotation("ticket:null => halt")]
		Request RequestData([NotNull] Notification ticket);
	}
}
