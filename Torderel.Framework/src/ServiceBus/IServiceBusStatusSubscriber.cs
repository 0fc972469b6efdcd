using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// provides methods and properties that must be provided by subscribers of the service bus status
	/// </summary>
	public interface IServiceBusStatusSubscriber
	{
		/// <summary>
		/// Gets the parent work item.
		/// </summary>
		WorkItem ParentWorkItem { get; }

		/// <summary>
		/// Method that should be called by the hosting node type whenever a signal was sent which changes the execution status of the asynchronous process.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The data describing the current event/status of the signal.</param>
		void OnProcessStatusChanged(object sender, [NotNull]ServiceBusEventArgs args);
	}
}
