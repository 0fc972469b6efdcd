#region Usings

using System;
using System.Collections.Generic;

#endregion

namespace Torderel.Framework.Security
{
  /// <summary>
  /// Public interface to get a result by asking for either a nuko right or a security target to the security manager.
  /// </summary>
  public interface IPrerequisite
  {
    /// <summary>
    /// Gets or sets the value of the specific nuko right or security target.
    /// </summary>
    /// <value>The is it really set.</value>
    Boolean IsFulfilled { get; set; }

    /// <summary>
    /// Gets or sets the component id.
    /// </summary>
    /// <value>The component id.</value>
    String ComponentId { get; set; }

    /// <summary>
    /// Gets or sets the function keys to lock on failure.
    /// </summary>
    /// <value>The function keys to lock on failure.</value>
    IList<String> FunctionKeysToLockOnFailure { get; set; }
  }
}
