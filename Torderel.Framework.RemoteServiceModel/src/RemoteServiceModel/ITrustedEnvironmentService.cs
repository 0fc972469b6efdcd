using System.Diagnostics.CodeAnalysis;
namespace Torderel.Framework.RemoteServiceModel {
	public interface ITrustedEnvironmentService {
		/// <summary>
		/// These checks concern the direct caller only, as the method names state.
		/// </summary>
		bool IsDirectCallerFromTrustedEnvironment();

		bool IsDirectCallerLocalAdmin();

		DomainSecurityLevel SecurityLevel { get; }

		bool IsDomainHighSecurityEnabled();
	}
}
