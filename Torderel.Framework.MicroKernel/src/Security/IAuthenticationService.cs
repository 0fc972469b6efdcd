namespace Torderel.Framework.Security
{
	/// <summary>
	/// Returns identity tokens untyped; Authenticate sets up the current identity.
	/// </summary>
	public interface IAuthenticationService
	{
		object GetCurrentTorderelIdentityToken();

		object GetTorderelIdentityTokenIfServiceIsRunningWithTorderelUser();

		string TorderelId { get; }

		string TorderelDisplayname { get; }

		void Authenticate();
	}
}
