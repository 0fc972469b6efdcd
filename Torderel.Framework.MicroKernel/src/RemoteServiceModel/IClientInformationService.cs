using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
	public interface IClientInformationService
	{
		/// <summary>
		/// Most of these values may be null; GlobalSessionId and InteractiveWindowsUserSid carry no
		/// such annotation.
		/// </summary>
		[CanBeNull]
		string CurrentSessionId { get; }

		string GlobalSessionId { get; }

		[CanBeNull]
		string ClientMachine { get; }

		[CanBeNull]
		string RequestId { get; }

		string InteractiveWindowsUserSid { get; }

		[CanBeNull]
		string WindowsSessionId { get; }

		[CanBeNull]
		string DataEnvironment { get; }
	}
}
