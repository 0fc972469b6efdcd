#region Usings

using System;
using System.Collections.Generic;

#endregion

namespace Torderel.Framework.Security
{
  /// <summary>
  /// Public interface to get a result by asking for nuko security targets to the security manager.
  /// </summary>
  public interface INukoPrerequisite
  {
    /// <summary>
    /// Gets or sets a value indicating whether the security targets are fulfilled.
    /// </summary>
    Boolean IsFulfilled { get; set; }

    /// <summary>
    /// Gets or sets the component id.
    /// </summary>
    /// <value>The component id.</value>
    String ComponentId { get; set; }

    /// <summary>
    /// Gets or sets the security targets to check.
    /// </summary>
    /// <value>The security targets.</value>
    IList<String> SecurityTargets { get; set; }
  }
}
