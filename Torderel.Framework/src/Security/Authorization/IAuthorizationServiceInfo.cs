using System;

namespace Torderel.Framework.Security.Authorization
{
  /// <summary>
  /// Provides some meta information about the authorization service.
  /// </summary>
  public interface IAuthorizationServiceInfo
  {
    /// <summary>
    /// TRUE, if transaction rights administration can be used and is installed.
    /// </summary>
    /// <returns>TRUE, if transaction rights administration can be used and is installed, otherwise FALSE.</returns>
    /// <remarks>This method will be changed to a property 'IsIamRechteverwaltungInstalled' by the next SOLVERIA-Version, and will no longer be available by then.</remarks>
    [Obsolete("This method will be changed to a property 'IsIamRechteverwaltungInstalled' by the next SOLVERIA-Version, and will no longer be available by then.")]
    bool IsPolicyManagementInstalled();

    /// <summary>
    /// TRUE, if transaction rights administration can be used and is active.
    /// </summary>
    /// <returns>TRUE, if transaction rights administration can be used and is active, otherwise FALSE.</returns>
    /// <remarks>This method will be changed to a property 'IsIamRechteverwaltungActive' by the next SOLVERIA-Version, and will no longer be available by then.</remarks>
    [Obsolete("This method will be changed to a property 'IsIamRechteverwaltungActive' by the next SOLVERIA-Version, and will no longer be available by then.")]
    bool IsPolicyManagementActive();

    /// <summary>
    /// Gets a value indicating whether "Transaktionsrechteverwaltung" is installed or not. 
    /// </summary>
    /// <value><c>true</c> if "Transaktionsrechteverwaltung" is installed; otherwise, <c>false</c>.</value>
    bool IsIamRechteverwaltungInstalled { get; }

    /// <summary>
    /// Gets a value indicating whether "Transaktionsrechteverwaltung" is activated or not. 
    /// </summary>
    /// <value><c>true</c> if "Transaktionsrechteverwaltung" is activated; otherwise, <c>false</c>.</value>
    bool IsIamRechteverwaltungActive { get; }
    /// <summary>
    /// Returns the currently used policy system
    /// </summary>
    PolicySystem ActivePolicySystem { get; }
  }
}
