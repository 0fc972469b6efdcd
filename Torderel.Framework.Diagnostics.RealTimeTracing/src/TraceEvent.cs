using System;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
  #region TraceEvent static methods
  /// <summary>
  /// Provides functions for tracing special events like assertion failures and compatibility issues.
  /// </summary>
  public static class TraceEvent
  {
    #region Atomic trace elements (comments/assert)

    /// <summary>
    /// Mask allowing bit operation check to retrieve type information from an OPCode by UInt32 bit-wise AND-ing an OPCode and this mask.
    /// </summary>
    private static readonly uint mask = CurrentVersion.OPCodeLayout.GetMasks()[(int)StandardOPCodeBox.Type];

    /// <summary>
    /// The error state is derived from the op code type bits through IsError, and is not passed in
    /// by the caller.
    /// </summary>
    public static int Trace(OPCode opCode, ObjectId objId, ObjectId parentId, string traceText, params int[] values)
      => TraceInternal(opCode, objId, parentId, traceText, (IsError(opCode) ? TraceState.Error : TraceState.None), values);

    /// <summary>
    /// Plain text traces always use General.Comment with no error state.
    /// </summary>
    public static int Trace(string traceText, params int[] values) 
      => TraceInternal(opCode: OPCode.General.Comment, objId: ObjectId.None, parentId: ObjectId.None, traceText, TraceState.None, values);
    
    /// <summary>
    /// Error op codes mark the element as Error automatically.
    /// </summary>
    public static int Trace(OPCode opCode, string traceText, params int[] values) 
      => TraceInternal(opCode, objId: ObjectId.None, parentId: ObjectId.None, traceText,
        state: IsError(opCode) ? TraceState.Error : TraceState.None, values);
    
    /// <summary>
    /// Same as the overload above, but carries an object id.
    /// </summary>
    public static int Trace(OPCode opCode, ObjectId objId, string traceText, params int[] values) 
      => TraceInternal(opCode, objId, parentId: ObjectId.None, traceText,
        state: IsError(opCode) ? TraceState.Error : TraceState.None, values);

    /// <summary>
    /// Pass thru a known exception to the real-time tracing system  - i.e. write the exceptiom type and its message to the trace log
    /// in form of a comment.
    /// This useful to mark a trace as erroneous.
    /// (example: in 'catch (Exception e) { throw TraceEvent.TraceException(e); }')
    /// </summary>
    /// <param name="exception">exception to be traced</param>
    /// <returns>the given exception</returns>
    public static Exception TraceException(Exception exception)
    {
      // Just trace the exception in field a trace text...
      TraceError(exception);
      // ... and return the unchanged exception so that is can then be thrown again.
      return exception;
    }

    /// <summary>
    /// Pass thru a known exception to the real-time tracing system  - i.e. write the exceptiom type and its message to the trace log
    /// in form of a comment.
    /// This useful to mark a trace as erroneous.
    /// </summary>
    /// <param name="exception">exception to be traced</param>
    /// <returns>trace element position</returns>
    public static int TraceError(Exception exception)
    {
      // A null argument is turned into an ArgumentNullException, so a null still leaves an error
      // element in the log.
      exception = exception ?? new ArgumentNullException(Properties.Resources.TraceEventArgumentNull);

      // Uses General.Error with the Error state. The element is written as Done, so it belongs to
      // no scope.
      return TraceInternal(OPCode.General.Error,
        objId: ObjectId.None,
        parentId: ObjectId.None,
        text: string.Format(System.Globalization.CultureInfo.InvariantCulture,
          Properties.Resources.TraceErrorFormat,
          exception.GetType().Name,
          exception.Message),
        state: TraceState.Error);
    }

    /// <summary>
    /// Pass thru a known exception to the real-time tracing system  - i.e. write the exceptiom type and its message to the trace log
    /// in form of a comment.
    /// This useful to mark a trace as erroneous.
    /// </summary>
    /// <param name="opCode">the opCode for tracing this error - must not be a gap op code!</param>
    /// <param name="exception">exception to be traced</param>
    /// <returns>trace element position</returns>
    public static int TraceError(OPCode opCode, Exception exception)
    {
      // The op code given here is used as is; gap codes are mapped to Comment inside
      // TraceInternal.
      exception = exception ?? new ArgumentNullException(Properties.Resources.TraceEventArgumentNull);
      // The Error state is forced whatever the op code's own type bits are.
      return TraceInternal(opCode, ObjectId.None, parentId: ObjectId.None, text: string.Format(System.Globalization.CultureInfo.InvariantCulture,
        Properties.Resources.TraceErrorFormat,
        exception.GetType().Name,
        exception.Message), state: TraceState.Error);
    }

    #endregion

    #region Assertions

    /// <summary>
    /// Trace a warning, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <returns></returns>
    public static int Assert(bool predicate) => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(ObjectId.None, msg: null);

    /// <summary>
    /// Trace a warning, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <param name="traceMessage"></param>
    /// <returns></returns>
    public static int Assert(bool predicate, string traceMessage) => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(ObjectId.None, traceMessage);

    /// <summary>
    /// Trace a warning and the given value0, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <param name="traceMessage"></param>
    /// <param name="value0"></param>
    /// <returns></returns>
    public static int Assert(bool predicate, string traceMessage, int value0)
      => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(ObjectId.None, traceMessage, value0);

    /// <summary>
    /// Trace a warning and the given value0, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <param name="value0"></param>
    /// <returns></returns>
    public static int Assert(bool predicate, int value0)
      => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(ObjectId.None, msg: null, val0: value0);

    /// <summary>
    /// Trace a warning, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <param name="traceMessage"></param>
    /// <param name="objId"></param>
    /// <returns></returns>
    public static int Assert(bool predicate, string traceMessage, ObjectId objId)
      => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(objId, traceMessage);

    /// <summary>
    /// Must be called directly from an Assert overload, since the frame index below counts on
    /// exactly that depth.
    /// </summary>
    private static int AssertInternal(ObjectId objId, string msg, int val0 = 0)
    {
      // read the the stack trace two frames above here to tell the caller of which method the message came 
      var frame = new System.Diagnostics.StackTrace(true).GetFrame(2);
      // A caller's message replaces the default text entirely, so no location is recorded when a
      // message is given.
      string message;
      // The default text names the caller's method, file and line; file and line need debug
      // symbols to be filled.
      if (string.IsNullOrEmpty(msg))
      {
        // The location text uses the same method-signature format that Obsolete uses.
        message = string.Format(System.Globalization.CultureInfo.InvariantCulture,
          Properties.Resources.AssertFailed,
          FrameToString(frame), frame.GetFileName(), frame.GetFileLineNumber());
      }
      else
      {
        // Used exactly as given.
        message = msg;
      }

      // val0 always goes into value0, zero when none was given; failed assertions are logged with
      // the Error state.
      return TraceEvent.TraceInternal(
          opCode: OPCode.General.Assert,
          objId: objId,
          parentId: ObjectId.None,
          text: message,
          values: new int[] { val0 },
          state: TraceState.Error);
    }

    /// <summary>
    /// Trace a warning of the caller in the log.
    /// </summary>
    /// <returns></returns>
    public static int Obsolete()
    {
      // Frame 1 is the obsolete method that called Obsolete, and frame 2 is its caller, so this
      // must be called directly from that method.
      var trace = new System.Diagnostics.StackTrace(true);
      // The method that is obsolete.
      var currentFrame = trace.GetFrame(1);
      // The caller of the obsolete method; its file and line are reported.
      var frame = trace.GetFrame(2);
      // The message names both the obsolete method and its caller.
      var message = string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.ObsoleteMethod,
        FrameToString(currentFrame), FrameToString(frame),
        frame.GetFileName(), frame.GetFileLineNumber());

      // Logged with the Error state but as a Done element, outside any scope.
      return TraceEvent.TraceInternal(
        opCode: OPCode.General.Obsolete,
        objId: ObjectId.None,
        parentId: ObjectId.None,
        text: message, 
        values: new int[] { },
        state: TraceState.Error);
    }

    /// <summary>
    /// Renders a frame as "Class.Method(Type name, ...)" using short type names only.
    /// </summary>
    private static string FrameToString(System.Diagnostics.StackFrame frame)
    {
      // GetMethod is called on every use here; a frame with no method would throw.
      string methodName = frame.GetMethod().Name;
      // ReflectedType is null for global methods, which would throw here.
      string className = frame.GetMethod().ReflectedType.Name;
      var parameters = frame.GetMethod().GetParameters();
      var stringBuilder = new System.Text.StringBuilder();
      stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}.{1}(", className, methodName);
      foreach (var parameter in parameters)
      {
        // Each parameter is followed by ", ", and the trailing one is trimmed below.
        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}, ", parameter.ParameterType.Name, parameter.Name);
      }

      // Revome last ", ".
      if (parameters.Length != 0)
        stringBuilder.Remove(stringBuilder.Length - 2, 2);

      // Methods with no parameters give "Class.Method()".
      stringBuilder.Append(")");
      // The signature text is built for diagnostics only, not for parsing.
      return stringBuilder.ToString();
    }
    #endregion

    #region
    /// <summary>
    /// The guid overloads set ValsAreGuid, so readers interpret the value slots as a guid.
    /// </summary>
    public static int Trace(OPCode opCode, ObjectId objectId, string traceText, System.Guid value)
      => TraceInternal(opCode, objectId, traceText, state: TraceState.ValsAreGuid, value: value);

    /// <summary>
    /// Same as above, with no object id.
    /// </summary>
    public static int Trace(OPCode opCode, string traceText, System.Guid value)
      => TraceInternal(opCode, objId: ObjectId.None, traceText, state: TraceState.ValsAreGuid, value: value);

    /// <summary>
    /// Uses the General.Guid op code.
    /// </summary>
    public static int Trace(string traceText, System.Guid value)
      => TraceInternal(opCode: OPCode.General.Guid, objId: ObjectId.None, traceText, state: TraceState.ValsAreGuid, value: value);
    #endregion

    #region Internal helpers

    /// <summary>
    /// Internal helper writing an atomic tracing message, marked as TraceState.Done so that it is not part of a scope
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="text">optional text message</param>
    /// <param name="values">up to 2 additional optional integers containing information</param>
    /// <returns>mmrb position evaluated after writing the element</returns>
    internal static int TraceInternal(OPCode opCode, ObjectId objId, ObjectId parentId, string text, ITraceState state, params int[] values)
    {
      // Gap op codes become Comment, so an atomic event is never mistaken for lost buffer space.
      var otd = new TraceEngine.TraceElemStruct(
        ((uint)(opCode.IsGap ? OPCode.General.Comment : opCode)),
        (int)objId,
        (int)parentId,
        values);
      // The caller's scope bits are stripped, then Done is added, so the event never reads as an
      // open scope. With this precedence, Done is set even when state is None.
      otd.state |= state.ToUInt32()
                & ~(uint) TraceState.ScopeMask // Make sure this trace element does NOT claim any valid scope state
                | (uint) TraceState.Done; // but mark this as NOT being part of a scope! 

      // Returns the position reported by the write.
      return TraceEngine.MmrbTrace.Write(ref otd, text);
    } 
    
    /// <summary>
    /// Internal helper writing an atomic tracing message, marked as TraceState.Done so that it is not part of a scope
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="text">optional text message</param>
    /// <param name="value">an optional 128-bit guid value</param>
    /// <returns>mmrb position evaluated after writing the element</returns>
    private static int TraceInternal(OPCode opCode, ObjectId objId, string text, ITraceState state, System.Guid value)
    {
      // An empty array is passed so that no integer values are set before the guid is placed.
      var otd = new TraceEngine.TraceElemStruct(
        (uint)(opCode.IsGap ? OPCode.General.Comment : opCode),
        (int)objId,
        (int)ObjectId.None, new int[] { })
      {
        // The guid is assigned in the initializer; the state flags are OR'ed in afterwards.
        guid = value
      };
      // Same masking as the integer path, so ValsAreGuid survives and any scope bits are replaced
      // by Done.
      otd.state |= state.ToUInt32()
                & ~(uint) TraceState.ScopeMask // Make sure this trace element does NOT claim any valid scope state
                | (uint) TraceState.Done;  // but mark this as NOT being part of a scope! 

      // The text is written together with the element.
      int position = TraceEngine.MmrbTrace.Write(ref otd, text);
      // Returns the position reported by the write.
      return position;
    }

    /// <summary>
    /// Return true if the op code marks an error trace.
    /// </summary>
    /// <param name="opCode"></param>
    /// <returns></returns>
    private static bool IsError(OPCode opCode) => ((uint) opCode & mask) == 0x100u;

    #endregion
  }
  #endregion
}
