namespace Torderel.Framework.RemoteServices.Logging {
	/// <summary>
	/// Unlike LogConfigurationCallResult, Ok is not 0 here: default(LogEntryCallResult) is
	/// WrongVersion.
	/// </summary>
	public enum LogEntryCallResult {
		WrongVersion,
		AccessDenied,
		DatabaseNotAvailable,
		Ok,
		UnknownError
	}

	public interface IDistributedLogService {
		LogEntryResponse ReadUsingFilter(string serverName, LogPurpose logPurpose, LogEntryFilter logEntryFilter);
	}

	public enum LogPurpose {
		ErrorAnalysis,
		DetailAnalysis,
		PerformanceAnalysis,
	}
}
