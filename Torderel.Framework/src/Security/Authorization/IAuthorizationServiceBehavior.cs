using System;
using Torderel.Framework.HostingModel;

namespace Torderel.Framework.Security.Authorization
{
  /// <summary>
  /// Describes a contract for an authorization manager to get additional behavior from it
  /// </summary>
  public interface IAuthorizationServiceBehavior
  {
    /// <summary>
    /// Gets the time when the nuko rights cache was last loaded
    /// </summary>
    DateTime GetLastAdministrationTime();

    /// <summary>
    /// Should the current rights be used
    /// </summary>
    bool UseCurrentRights { get; set; }
  }
}
