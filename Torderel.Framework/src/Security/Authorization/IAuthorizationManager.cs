using System;
using System.Security.Policy;
using Torderel.Framework.Xacml.Authorization;

namespace Torderel.Framework.Security.Authorization
{
	/// <summary>
	/// Provides methods to check whether the given <see cref="TorderelPrincipal"/> (passed by function parameter) 
	/// is allowed to access the specified secured resource (or not).
	/// </summary>
	public interface IAuthorizationManager
	{
		/// <summary>
		/// Returns a value indicating whether the specified principal is allowed to access the specified secured object or not.
		/// </summary>
		/// <param name="torderelPrincipal">The principal</param>
		/// <param name="resourceInfo">Specifies the object</param>
		/// <returns>True if the specified principal is allowed to access 
		/// the specified secured object; otherwise, false.</returns>
		Boolean IsAllowed(TorderelPrincipal torderelPrincipal, ResourceInfo resourceInfo);

		/// <summary>
		/// Returns the policies for the specified principal and actuel securable object
		/// </summary>
		/// <param name="torderelPrincipal">The principal</param>
		/// <param name="resource">Specifies the object</param>
		/// <returns>Returns the policies for the specified principal and actuel securable object</returns>
		AuthorizationInfo GetPolicies(TorderelPrincipal torderelPrincipal, ResourceInfo resource);

		/// <summary>
		/// Returns the policies for the specified principal and actuel securable object
		/// </summary>
		/// <param name="torderelPrincipal">The principal</param>
		/// <param name="resource">Specifies the object</param>
        /// <param name="inheritedEntries">If set to TRUE, inherited entries are checked as well</param>
		/// <returns>Returns the policies for the specified principal and actuel securable object</returns>
    AuthorizationInfo GetPolicies(TorderelPrincipal torderelPrincipal, ResourceInfo resource, Boolean inheritedEntries);

    /// <summary>
    /// Refreshes the policy cache
    /// </summary>
    void RefreshPolicyCache();

    /// <summary>
    /// Gets the used policy system, based on the policy cache admin property
    /// </summary>
    PolicySystem ActivePolicySystem { get; }
	}
}
