using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
  /// <summary>
  /// Thrown when a filter's data source is invalid. Marked serializable so instances can cross
  /// serialization boundaries; the protected constructor restores their state.
  /// </summary>
  [Serializable]
  public class InvalidDataSourceException : FrameworkException
  {
    public InvalidDataSourceException()
    {
    }

    public InvalidDataSourceException([NotNull] string message) : base(message)
    {
    }

    public InvalidDataSourceException([NotNull] string message,
        ExceptionMessagePriority priority)
      : base(message, priority)
    {
    }

    /// <summary>
    /// Deserialization constructor called by the formatter; without it the exception cannot be read
    /// back.
    /// </summary>
    protected InvalidDataSourceException([NotNull] SerializationInfo info,
        StreamingContext context)
      : base(info, context)
    {
    }

    public InvalidDataSourceException([NotNull] string message, [NotNull] Exception innerException)
      : base(message, innerException)
    {
    }

    public InvalidDataSourceException([NotNull] string message,
        ExceptionMessagePriority priority, [NotNull] Exception innerException)
      : base(message, priority, innerException)
    {
    }
  }
}
