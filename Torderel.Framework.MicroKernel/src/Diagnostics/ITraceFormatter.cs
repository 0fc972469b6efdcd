using Torderel.Framework.Collections;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Represents containing a formatting action for debug messages.
  /// </summary>
  public interface ITraceFormatter :
    IKeyedObject
  {

    /// <summary>
    /// Formats the specified <paramref name="traceEntry"/>.
    /// </summary>
    /// <param name="traceEntry">The trace entry.</param>
    /// <returns>Formatted trace entry.</returns>
    string Format(ITraceEntry traceEntry);
  }
}
