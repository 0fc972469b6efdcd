/*
 * Writes a pair of trace entries around a method call using one shared TraceEntry. The constructor
 * marks it MethodStart and writes the entry line with the arguments; Dispose marks it MethodStop
 * and writes the exit line with the return value, if one was set. The message builder keeps the
 * "[id] Class.Method(" header between the two writes. ReturnValue has to be set before Dispose for
 * the exit line to show it, and the manager reference is dropped after the exit write.
 */
namespace Torderel.Framework.Diagnostics
{
  using System;
  using System.Globalization;
  using System.Text;

  /// <summary>
  /// A structure that gathers tracing that occurs between its construction and collection.
  /// </summary>
  internal sealed class MethodTrace : IMethodTrace, IDisposable
  {
    /// <summary>
    /// The prefix of the trace message written on method entry.
    /// </summary>
    public static readonly string TextBegin = Properties.Resources.TraceMethodEnter;
    /// <summary>
    /// The prefix of the trace message written on method exit.
    /// </summary>
    public static readonly string TextEnd   = Properties.Resources.TraceMethodExit;

    /// <summary>
    /// The sum of all recorded methods invocations.
    /// </summary>
    [NotNull]
    private readonly StringBuilder message = new StringBuilder();

    /// <summary>
    /// Remember if the current MethodTrace instance has already been disposed.
    /// </summary>
    private bool methodTraceDisposed;

    /// <summary>
    /// The current method return value.
    /// </summary>
    /// <value></value>
    [CanBeNull]
    private object returnValue;

    /// <summary>
    /// The trace manager used to write the trace entries.
    /// </summary>
    private ITraceManager traceManager;

    /// <summary>
    /// The minimal initializing constructor.
    /// </summary>
    internal MethodTrace([NotNull] ITraceManager tracer, Level level, [CanBeNull] string traceCategory, [CanBeNull]object instance, [CanBeNull]params object[] parameters)
    {
      traceManager = tracer;
      // EventId is the instance's hash code, or 0 when no instance is given, so the entry and exit
      // lines of one call carry the same id.
      TraceEntry = new TraceEntry(level, traceCategory, string.Empty, parameters)
                   {
                     EventType = TraceEventType.MethodStart,
                     EventId = instance != null ? instance.GetHashCode() : 0
                   };
      // The entry line is written from the constructor, so creating the object is what traces
      // method entry.
      TraceMethodProlog();
    }


    /// <summary>
    /// Gets a value indicating if the method has a return value.
    /// </summary>
    /// <value></value>
    public bool HasReturnValue { get; set; }

    /// <summary>
    /// Get or set the current return value.
    /// </summary>
    /// <value></value>
    public object ReturnValue
    {
      get { return returnValue; }
      set
      {
        // Setting ReturnValue, even to null, turns on HasReturnValue, so a null result still shows
        // as "< null >" on exit.
        returnValue = value;
        HasReturnValue = true;
      }
    }

    /// <summary>
    /// Gets the trace entry written on method entry and exit.
    /// </summary>
    /// <value></value>
    [NotNull]
    internal ITraceEntry TraceEntry { get; }

    #region IDisposable Members

    /// <summary>
    /// Cleans up all allocated resources.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // ReSharper disable GANotNullAttributeViolation
      GC.SuppressFinalize(this);
      // ReSharper restore GANotNullAttributeViolation
    }

    #endregion



    /// <summary>
    /// The destructor.
    /// </summary>
    ~MethodTrace()
    {
      Dispose(false);
    }

    /// <summary>
    /// Implements a generic Dispose scheme, cleaning up as necessary.
    /// </summary>
    private void Dispose(bool disposing)
    {
      // Only an explicit Dispose traces the exit; the finalizer path does nothing, and the flag
      // keeps a second Dispose from writing a second exit line.
      if (disposing && !methodTraceDisposed)
      {
        TraceEntry.EventType = TraceEventType.MethodStop;
        TraceMethodEpilog();
        // The flag set next keeps the epilog from ever running again against this now-null
        // manager.
        traceManager = null;
        methodTraceDisposed = true;
      }
    }

    /// <summary>
    /// Load method param begin into log.
    /// </summary>
    private void TraceMethodProlog()
    {
      // The entry text is assembled in its own builder so TextBegin never enters message, which is
      // reused for the exit line.
      var sb = new StringBuilder(TextBegin);
      message.AppendFormat(CultureInfo.InvariantCulture, "[{0}] {1}.{2}(", TraceEntry.EventId,  TraceEntry.ClassName, TraceEntry.MethodName);
      sb.Append(message);
      sb.Append(GetParamString());
      sb.Append(")");
      TraceEntry.Message = sb;
      traceManager.Write(TraceEntry);
    }

    /// <summary>
    /// Get parameter list as a comma delimited string.
    /// </summary>
    [NotNull]
    private string GetParamString()
    {
      var sb = new StringBuilder();
      var length = 0;

      var parameters = TraceEntry.GetParameters();
      if (parameters == null || parameters.Length == 0)
      {
        return string.Empty;
      }

      foreach (var s in parameters)
      {
        // Non-null arguments are quoted and nulls become "< null >"; e.g. ("a", null, 5) gives
        // "a", < null >, "5".
        sb.Append(s != null ? string.Format(CultureInfo.InvariantCulture, "\"{0}\"", s) : "< null >");
        // The pre-increment counts items already written, so a separator follows every item except
        // the last.
        if (++length < parameters.Length)
        {
          sb.Append(", ");
        }
      }
      return sb.ToString();
    }


    /// <summary>
    /// Load method params end into log.
    /// </summary>
    private void TraceMethodEpilog()
    {
      TraceEntry.Timestamp = DateTime.Now;

      // The header is normally already present from the prolog; it is only rebuilt if message is
      // empty.
      if (message.Length == 0)
      {
        message.AppendFormat(CultureInfo.InvariantCulture, "[{0}] {1}.{2}(", TraceEntry.EventId,  TraceEntry.ClassName, TraceEntry.MethodName);
      }

      // Prefixing the stored header turns it into the exit line, e.g. TextEnd followed by "[42]
      // Foo.Bar(".
      message.Insert(0, TextEnd);

      if (HasReturnValue)
      {
        // Replacing the parameters with just the return value, or with none, makes GetParamString
        // below print the result instead of the original arguments.
        TraceEntry.SetParameters(new[] {returnValue});
      }
      else
      {
        TraceEntry.SetParameters(Array.Empty<object>());
      }

      message.Append(GetParamString());
      message.Append(")");
      TraceEntry.Message = message;

      traceManager.Write(TraceEntry);
    }
  }
}
