using System;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Contains aggregated exceptions. This doesn't mean inner exceptions but parallel exceptions.
  /// </summary>
  public interface IExceptionCollectionContainer
  {

    /// <summary>
    /// Gets all aggregated exceptions.
    /// </summary>
    /// <value>Gets all aggregated exceptions</value>
    [CanBeNull]
    ICollection<Exception> Exceptions
    {
      // May be null as well as empty, so check both before iterating.
      get;
    }
  }
}
