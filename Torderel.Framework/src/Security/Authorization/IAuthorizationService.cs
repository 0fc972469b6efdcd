using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;

namespace Torderel.Framework.Security.Authorization
{


	/// <summary>
	/// Provides methods to check whether the given <see cref="TorderelPrincipal"/> (passed by function parameter)
	/// is allowed to access the specified secured resource (or not).
	/// </summary>
	public interface IAuthorizationService
	{
		#region IAuthorizationService Members

		/// <summary>
		/// Returns a value indicating whether the specified principal is allowed to access
		/// the specified secured object or not.
		/// </summary>
		/// <param name="torderelPrincipal">The principal</param>
		/// <param name="resourceInfo">Specifies the object</param>
		/// <param name="action">The way the object should be accessed</param>
		/// <param name="policyContext">Specifies the so called policy context.</param>
		/// <returns>
		/// True if the specified principal is allowed to access the specified secured object;
		/// otherwise, false.
		/// </returns>
		[ContractAnnotation("resourceInfo:null => halt")]
		Boolean IsAllowed([CanBeNull] TorderelPrincipal torderelPrincipal, [NotNull] ResourceInfo resourceInfo, String action,
			[CanBeNull] Context policyContext);

    /// <summary>
    /// Simplified check method without the parameters: torderelPrincipal, action and policyContext.
    /// The principal and our policy context are read from various places.
    /// The method is designed for easier usage by parties that don't have easy access to the 
    /// principal and policy context.
    /// The default action is "http://torderel.de/V2/Policy/SecuredObject/Access/Right/Generic"
    /// </summary>
    /// <param name="resourceInfo">Specifies the object</param>
    /// <returns>
    /// True if the current principal is allowed to access the specified secured object;
    /// otherwise, false.
    /// </returns>
    [ContractAnnotation("resourceInfo:null => halt")]
    Boolean IsAllowed([NotNull] ResourceInfo resourceInfo);

    /// <summary>
    /// Returns the policies for the specified principal, resource and action
    /// </summary>
    /// <param name="torderelPrincipal">The principal</param>
    /// <param name="resourceInfo">Specifies the object</param>
    /// <param name="action">The way the object should be accessed</param>
    /// <param name="policyEffect">The effect of the policies to return</param>
    /// <param name="policyContext">Specifies the policy context.</param>
    /// <returns>The policies for the specified principal, resource and action</returns>
    AuthorizationInfo GetPolicies(TorderelPrincipal torderelPrincipal, ResourceInfo resourceInfo, String action, Effect policyEffect, Context policyContext);

    /// <summary>
    /// Gets the policies for the current principal and the involved resources
	  /// </summary>
    /// <returns>The policies for the current principal and the involved resources</returns>
    AuthorizationInfo GetPolicies(ResourceInfo resourceInfo);

    /// <summary>
    /// Pre-checks the specific security targets only,
    /// to avoid the checking of the complete environment setup.
    /// </summary>
    /// <param name="torderelPrincipal">The principal</param>
    /// <param name="securityPrerequisites">The referenced security prerequisites list. It may also be an empty list.</param>
    /// <returns>A list of unfulfilled security prerequisites.</returns>
    IList<IPrerequisite> PreCheckSecurityTargets(TorderelPrincipal torderelPrincipal, IList<IPrerequisite> securityPrerequisites);

		/// <summary>
		/// Generates a <see cref="Uri"/> from a role.
		/// </summary>
		/// <param name="principalRole">Role to transform into a uri. Provide a defined constant from <see cref="NukoRoles"/> or a developer-defined role. Do not pass a <see cref="NukoBuiltInRole"/> to this parameter!</param>
		/// <returns>Actual URI representing a Nuko role</returns>
    [Obsolete("This method is obsolete, use the GenerateResourceUriFromRole method instead.")]
    Uri GenerateResourceUriFromRole(String principalRole);

		/// <summary>
		/// Generates a role uri from a role and a component id
		/// </summary>
		/// <param name="principalRole">Rolle für die generiert werden soll</param>
		/// <param name="componentId">Komponente die dafür zuständig ist</param>
		/// <returns>Die gewünschte TorderelRole URI</returns>
		Uri GenerateResourceUriFromRole(String principalRole, String componentId);

    /// <summary>
    /// Refreshes the rights cache for all resources. 
    /// </summary>
		void RefreshNukoRightsCache();

    /// <summary>
    /// TRUE, if transaction rights administration can be used and is installed.
    /// </summary>
    /// <returns>TRUE, if transaction rights administration can be used and is installed, otherwise FALSE.</returns>
    /// <remarks>This method will be changed to a property 'IsIamRechteverwaltungInstalled' in the interface 'IAuthorizationServiceInfo' in SOLVERIA2012, and will no longer be available after that.</remarks>
    [Obsolete("This method will be changed to a property 'IsIamRechteverwaltungInstalled' in the interface 'IAuthorizationServiceInfo' in SOLVERIA2012, and will no longer be available after that.")]
    bool IsPolicyManagementInstalled();

    /// <summary>
    /// TRUE, if transaction rights administration can be used and is active.
    /// </summary>
    /// <returns>TRUE, if transaction rights administration can be used and is active, otherwise FALSE.</returns>
    /// <remarks>This method will be changed to a property 'IsIamRechteverwaltungActive' in the interface 'IAuthorizationServiceInfo' in SOLVERIA2012, and will no longer be available by then.</remarks>
    [Obsolete("This method will be changed to a property 'IsIamRechteverwaltungActive' in the interface 'IAuthorizationServiceInfo' in SOLVERIA2012, and will no longer be available by then.")]
    bool IsPolicyManagementActive();

    /// <summary>
    /// Gets a value indicating whether "Transaktionsrechteverwaltung" is installed or not. 
    /// </summary>
    /// <value>True if "Transaktionsrechteverwaltung" is installed, otherwise otherwise.</value>
    [Obsolete("This property will be removed from here in SOLVERIA2012. Use IAuthorizationServiceInfo.IsIamRechteverwaltungInstalled instead.")]
    bool IsIamRechteverwaltungInstalled { get; }

    /// <summary>
    /// Gets a value indicating whether "Transaktionsrechteverwaltung" is activated or not. 
    /// </summary>
    /// <value>True if "Transaktionsrechteverwaltung" is activated, otherwise otherwise.</value>
    [Obsolete("This property will be removed from here in SOLVERIA2012. Use IAuthorizationServiceInfo.IsIamRechteverwaltungActive instead.")]
    bool IsIamRechteverwaltungActive { get; }

    /// <summary>
    /// Gets the deny message for the specified <paramref name="resourceInfo"/>.
    /// </summary>
    /// <remarks>Note: The returned message can take effect only if a rights check of type <see cref="PolicySystem.Nuko"/> has been run before on that resource.</remarks>
    /// <param name="resourceInfo">Resource from rights check</param>
    /// <returns>Null or denied message</returns>
    IMessageObject GetDenyMessage(ResourceInfo resourceInfo);

		#endregion
	}
}
