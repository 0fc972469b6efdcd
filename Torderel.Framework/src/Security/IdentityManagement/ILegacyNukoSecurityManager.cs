using System.Collections.ObjectModel;
using System.Security.Principal;

namespace Torderel.Framework.Security.IdentityManagement
{
	/// <summary>
	/// Extends the security manager with functions needed to create a rudimentary IAM System based on nuko entries.
	/// </summary>
	/// <remarks>
	/// This interface has no support policy.
	/// </remarks>
	public interface ILegacyNukoSecurityManager
	{
		/// <summary>
		/// Get a set of identities resulting from the current nuko set.
		/// </summary>
		ReadOnlyCollection<IIdentity> GetNukoIdentities();
	}
}
