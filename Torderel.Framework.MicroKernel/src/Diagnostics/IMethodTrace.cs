using System;

namespace Torderel.Framework.Diagnostics
{

  /// <summary>
  /// Defines read-only access on method trace parameters.
  /// </summary>
  /// <remarks>
  /// The dispose pattern is usually used as follows:
  /// <code>
  /// using (IMethodTrace trace = ...)
  /// {
  ///   // actions between begin and end of method
  /// }
  /// </code>
  /// </remarks>
  public interface IMethodTrace :
    IDisposable
  {

    /// <summary>
    /// Gets or sets a value indicating whether this instance has return value.
    /// </summary>
    /// <remarks>
    /// Value <see langword="false"/> is used for methods with no return value.
    /// </remarks>
    /// <value>
    /// 	<see langword="true"/> if this instance has return value; otherwise, <see langword="false"/>.
    /// </value>
    bool HasReturnValue { get; set; }

    /// <summary>
    /// Gets or sets the return value.
    /// </summary>
    /// <value>The return value.</value>
    [CanBeNull]
    object ReturnValue { get; set; }
  }
}
