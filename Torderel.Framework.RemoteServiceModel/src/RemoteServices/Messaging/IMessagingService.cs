using System;

namespace Torderel.Framework.RemoteServices.Messaging {
	public interface IMessagingService : IDisposable {
		/// <summary>
		/// Subscribe to the returned IObservable; disposing the subscription ends delivery to that
		/// observer.
		/// </summary>
		IObservable<ITopicMessage> CreateObservable(string topicName);
		bool PublishMessage(ITopicMessage message);
	}
}
