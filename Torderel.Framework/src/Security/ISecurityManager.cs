using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Principal;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security
{


	/// <summary>
	/// Provides a manager for controlling the security. It allows you for example to check if a specific principal has the right to access the application or certain functions. 
	/// </summary>
	public interface ISecurityManager
	{
		/// <summary>
		/// Gets the security manager version.
		/// </summary>
		/// <returns>An integer which is the version of the security manager.</returns>
		Int32 Version { get; }

		/// <summary>
		/// Gets the value whether the security manager is active or not.
		/// </summary>
		/// <returns>Gets the value whether the security manager is active or nor.</returns>
		Boolean IsActive { get; }

		/// <summary>
		/// Retrieves all users that are able to login. NOTE: Consultants, ConsultantGroups and ConsultantClients are also always members of this list.
		/// </summary>
		/// <returns>A collection of type <see cref="ReadOnlyCollection&lt;IIdentity&gt;"/> containing all users.</returns>
		[Obsolete("This property will not be supported by SOLVERIA Next/2012. Use Torderel-IdentityManagementsytem instead to get TorderelIdentities.")]
		ReadOnlyCollection<IIdentity> AllUsers { get; }

		/// <summary>
		/// Gets value that indicates whether this nuko has users.
		/// </summary>
		/// <value><c>true</c> if this nuko has users; otherwise, <c>false</c>.</value>
		Boolean HasUsers { get; }

		/// <summary>
		/// Gets a collection of all valid <see cref="HostServiceAccessData"/> objects.
		/// </summary>
		/// <value>A collection of all valid <see cref="HostServiceAccessData"/> objects.</value>
		[NotNull]
		ReadOnlyCollection<HostServiceAccessData> AllHostServiceAccessData { get; }

		/// <summary>
		/// Creates a principal based on the windows identity.
		/// If the specified version doesn't match the version of the principal to build, no nuko informations will be retrieved.
		/// </summary>
		/// <returns>The created principal</returns>
		[NotNull]
		IPrincipal CreatePrincipal(Boolean successfullyInstalledArbeitsplatz, Boolean successfullyInstalledNuko);

		/// <summary>
		/// Extends the principal.
		/// If the specified version doesn't match the version of the principal to extend, no nuko informations will be retrieved.
		/// </summary>
		/// <param name="componentId">The component identifier.</param>
		/// <param name="dataVersion">The data version.</param>
    /// <param name="componentVersion">The component version, i.e. it is either "1.0" or "2.0" for SOLVERIA. This also corresponds to the bin folder of SOLVERIA-Next, where an empty string or "1.0" represents the root version and
    /// where e.g. "2.0" represents the sub version. For other components you can use whatever common naming convention.</param>
    /// <param name="scope">The scope of the AuthorizationEntries to retrieve</param>
		void ExtendPrincipal([NotNull] String componentId, String dataVersion, String componentVersion, AuthorizationEntryScope scope);

		/// <summary>
		/// Checks the referenced <see cref="INukoPrerequisite"/>s whether they exist and assigns the correct result to these.
		/// </summary>
		/// <param name="nukoSecurityPrerequisites">The nuko security prerequisites.</param>
		void PreCheckSecurityTargets([NotNull] ref IList<INukoPrerequisite> nukoSecurityPrerequisites);

		/// <summary>
		/// Gets specific host service access data for the specified consultant, if exists.
		/// </summary>
		/// <param name="consultantId">The ID of the consultant.</param>
		/// <returns>Specific host service access data for the specified consultant, if exists.</returns>
    [NotNull]
		HostServiceAccessData GetHostServiceAccessData(String consultantId);
	}
}
