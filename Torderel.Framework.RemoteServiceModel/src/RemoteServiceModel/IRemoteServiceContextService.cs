namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// Lets a service ask which hosting context it is running in.
	/// </summary>
	public interface IRemoteServiceContextService {
		bool IsRunningInSolveriaWindowsService();
		bool IsRunningInGenericServiceAndSession0();
	}
}
