using System;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Adapter for setting new inner exception.
  /// </summary>
  public interface IExceptionWrapper
  {

    /// <summary>
    /// Wraps the original exception into a new exception.
    /// </summary>
    /// <param name="highestException"> The new exception to use as the wrapper. If <see langword="null"/> will wrap the original exception into an exception of type <see cref="FrameworkException"/></param>
    /// <param name="originalToUseforInnerException">The exception to wrap.</param>
    /// <returns>A new exception wrapping the original exception.</returns>
    [ContractAnnotation("highestException:null => null")]
    IFrameworkException WrapException(Exception highestException, Exception originalToUseforInnerException);
  }
}
