using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServices.Logging {
	/// <summary>
	/// Every call names a serverName; all except QueryRunningLogConfiguratorServices and
	/// RefreshRunningLogConfiguratorServiceList also name a logConfiguratorServiceId. Each result
	/// is wrapped in a LogConfigurationResponse.
	/// </summary>
	public interface IDistributedLogConfigurationDispatcherService {
		#region --- trace ---

		LogConfigurationResponse<bool> AddTraceCategory(string serverName, string logConfiguratorServiceId, string key, Level level, Collection<string> traceListener);

		/// <summary>
		/// Takes a list of listener keys, so several listeners change in one call.
		/// </summary>
		LogConfigurationResponse<bool> AddTraceListenerToTraceCategory(string serverName, string logConfiguratorServiceId, string traceCategoryKey, Collection<string> traceListenerKeyList);

		LogConfigurationResponse<Collection<LogConfiguratorServiceInformation>> QueryRunningLogConfiguratorServices(string serverName);

		LogConfigurationResponse<Collection<TraceCategoryInformation>> QueryTraceCategories(string serverName, string logConfiguratorServiceId);

		LogConfigurationResponse<Level> QueryTraceLevel(string serverName, string logConfiguratorServiceId);

		LogConfigurationResponse<Collection<TraceListenerInformation>> QueryTraceListener(string serverName, string logConfiguratorServiceId);

		LogConfigurationResponse<bool> QueryTraceState(string serverName, string logConfiguratorServiceId);

		LogConfigurationResponse<bool> RemoveTraceCategory(string serverName, string logConfiguratorServiceId, string key);

		LogConfigurationResponse<bool> RemoveTraceListenerFromTraceCategory(string serverName, string logConfiguratorServiceId, string traceCategoryKey, Collection<string> traceListenerKeyList);

		/// <summary>
		/// Returns a Level rather than a bool, matching the response type of QueryTraceLevel.
		/// </summary>
		LogConfigurationResponse<Level> SetTraceLevel(string serverName, string logConfiguratorServiceId, Level newTraceLevel);

		LogConfigurationResponse<bool> SetTraceState(string serverName, string logConfiguratorServiceId, bool newTraceState);

		LogConfigurationResponse<bool> RefreshRunningLogConfiguratorServiceList(string serverName);

		#endregion --- trace ---
	}

	/// <summary>
	/// Ok is value 0, so a default-initialized result reads as Ok, not as a failure.
	/// </summary>
	public enum LogConfigurationCallResult {
		Ok,
		TimeOut,
		WrongResponseType,
		LogConfiguratorServiceNotListening,
		LogConfiguratorServiceIdWrong,
		ErrorOccurred,
		MessagingServiceMissing,
	}
}
