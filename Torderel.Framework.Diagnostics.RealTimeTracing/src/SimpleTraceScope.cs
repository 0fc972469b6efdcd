using System;
using System.Globalization;
using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
  /// <summary>
  /// Represents a span of execution or an atomic event in the trace log; a trace element with simple state 
  /// (just begin and end of a span or an event)
  /// </summary>
  /// <remarks>Use this class like a value type! Don't create pointers or references to this type!</remarks>
  public struct SimpleTraceScope : IDisposable, ITraceElement
  {
    #region Fields, all private
    /// <summary>
    /// The element's fields live inside this struct, so copying the struct copies the state;
    /// closing a copy leaves the original open, and both could then be written.
    /// </summary>
    TraceEngine.TraceElemStruct data;       // MMRB element data

    #region JUST 32-bit-ALIGNED STRINGS POSSIBLE
    /// <summary>
    /// Local(!) buffer for caching an additional trace string - but only in the context which created this trace element
    /// </summary>
    private string text;
    #endregion
    #endregion

    #region Construction of SimpleTraceScope objects

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="traceText">optional text message</param>
    /// <param name="values">up to 2 additional optional integers containing information</param>
    public SimpleTraceScope(OPCode opCode, string traceText, params int[] values)
      : this(opCode, ObjectId.None, traceText, values)
    { }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="objId">an optional integer id identifying the context this element is related to</param>
    /// <param name="traceText">optional text message</param>
    /// <param name="values">up to 2 additional optional integers containing information</param>
    public SimpleTraceScope(OPCode opCode, ObjectId objId, string traceText, params int[] values)
      : this(opCode, objId, traceText, stateBits: 0, values: values)
    {
    }

    public SimpleTraceScope(OPCode opCode, ObjectId objId, string traceText, uint stateBits, params int[] values)
    {
      // start with an empty element, fill in our stuff and store it in our member 'data'
      this = default;
      // Gap op codes are rewritten to General.Comment, so a scope never writes an element that
      // readers would take for lost buffer space.
      data = new TraceEngine.TraceElemStruct((uint) (opCode.IsGap ? OPCode.General.Comment : opCode), (int) objId, (int) ObjectId.None, values);
      // Records the buffer position at creation; nothing is written here, so a simple scope
      // produces a single element, and only when it ends.
      data.beginPosition = TraceEngine.MmrbTrace.TracePosition;
      // The begin timestamp is kept in value23, the slot that TraceScope uses for value2 and
      // value3; this is why Value2, Value3 and Value2Value3 always report zero here.
      data.value23 = System.Diagnostics.Stopwatch.GetTimestamp();
      // Special case to mark scopes beginning with the scope's other user data as well!
      data.state = (uint) new TraceEngine.TraceState((uint) TraceEngine.TraceState.ScopeBegin | (uint) TraceEngine.TraceState.Simple)
        .SetAllUserBits(stateBits);
      // Text is held only in this struct until the single write, which then clears it.
      text = traceText;
    }

    /// <summary>
    /// Write the data member to MMRB, clear the additional text member, return the current trace eleme position
    /// </summary>
    /// <returns>trace element position</returns>
    int Trace()
    {
      // The write passes data by ref, so the engine may fill fields such as the position back into
      // this copy.
      int pos = TraceEngine.MmrbTrace.Write(ref data, text);
      text = null;
      return pos;
    }

    /// <summary>
    /// Write the data member to MMRB, clear the additional text member, return the current trace eleme position
    /// </summary>
    /// <param name="additionalStateWithNewScopeState">additional bits to be OR'ed to the existing data element state, but keeping all TraceState.User)xx bits</param>
    /// <returns>trace element position</returns>
    int Trace(uint additionalStateWithNewScopeState)
    {
      // Only the first end call writes anything; later Done, Error or Dispose calls return -1 and
      // write nothing, so a scope is closed at most once.
      if (State.IsOpen) // only to first call here marks this element as closed and prepared to (later) (be overwritten)
      {
        // Clears only the scope bits before adding the new ones; user bits and other flags stay as
        // they were.
        StateValue = (StateValue & ~(uint) TraceState.ScopeMask) | additionalStateWithNewScopeState;
        return Trace();
      }
      else
        return -1;
    }

    #endregion

    #region Inspector consts and properties

    /// <summary>
    /// Trace element write position in MMRB (0 if is a gap)
    /// </summary>
    public int Position => data.position;

    /// <summary>
    /// The MMRB position at the time this element was created
    /// </summary>
    public int BeginPosition => System.Threading.Thread.VolatileRead(ref data.beginPosition);

    /// <summary>
    /// Counts the cached text, which is null after the write, so this drops to the count for null
    /// once the element has been traced.
    /// </summary>
    public short NumberOfTextElements => (short) TraceEngine.MmrbStruct.GetNumberOfTextElements(text);
    #endregion

    #region Root data getter/setter properties

    /// <summary>
    /// A pointer to <see cref="data.userId"/>
    /// </summary>
    public ushort UserId => data.userId;

    /// <summary>
    /// The operation code (root data) of this trace element
    /// </summary>
    public OPCode Operation => new OPCode(data.operation);

    /// <summary>
    /// The operation code (root data) of this trace element, as an unsigned integer (as used by MMRB)
    /// </summary>
    public uint OperationValue => data.operation;
    #endregion

    #region Trace message extension
    
    /// <summary>
    /// The additional trace text.
    /// </summary>
    public string Text 
    { 
      // Reads the cached text, which is null again after any write.
      get => text; 
      // Setting text after the element has been closed has no effect, because no further write
      // takes place.
      set => text = value; 
    }

    /// <summary>
    /// True if the text does not fit into the trace element.
    /// </summary>
    public bool IsTextOverflow => TraceEngine.MmrbStruct.IsTextOverflow(text);

    #endregion

    // Access to the internal state 
    public ITraceState State => new TraceState(StateValue);
    #region Flags 0 to 8: Setter/getter methods: SetStateBitOn/SetStateBitOff/SetStateBit and this[int bit] with bit from 0 to 8
    #region Flags 0 to 8 and setter methods

    /// <summary>
    /// Set user flag with given number from 0 to 8 to ON.
    /// </summary>
    /// <param name="bit">number from 0 to 8</param>
    public void SetStateBitOn(int bit) => StateValue = ((TraceState) StateValue).IncludeBit(bit).ToUInt32();

    /// <summary>
    /// Set user flag with given number from 0 to 8 to OFF.
    /// </summary>
    /// <param name="bit">number from 0 to 8</param>
    public void SetStateBitOff(int bit) => StateValue = ((TraceState) StateValue).ExcludeBit(bit).ToUInt32();

    /// <summary>
    /// Set user flag with given number from 0 to 8 to either ON or OFF.
    /// </summary>
    /// <param name="bit">number from 0 to 8</param>
    /// <param name="on">set on flag if true or off flag if false</param>
    public void SetStateBit(int bit, bool on) => StateValue = ((TraceState) StateValue).SetBit(bit, on).ToUInt32();

    /// <summary>
    /// Return the state of flag with given number from 0 to 8.
    /// </summary>
    /// <param name="bit">number from 0 to 8</param>
    /// <returns>true if this user flag is ON</returns>
    [System.Runtime.CompilerServices.IndexerName("UserBits")]
    public bool this[int bit] { get => ((TraceState) StateValue).IsBitOn(bit); set => StateValue = (uint) ((TraceState) StateValue).SetBit(bit, value); }

    #region StateValue get and set

    /// <summary>
    /// The bit field TraceEngine.TraceElemStruct.state that contains trace control information.
    /// </summary>
    public uint StateValue { get => System.Threading.Thread.VolatileRead(ref data.state); set => System.Threading.Thread.VolatileWrite(ref data.state, value); }
    #endregion
    #endregion
    #endregion
    #region ObjectId/ParentId getter
    #region ObjectId getter

    /// <summary>
    /// Return the ObjectId of this trace element
    /// </summary>
    public ObjectId ObjectId => new ObjectId(data.objectId);

    /// <summary>
    /// Return the raw ObjectId value
    /// </summary>
    public int ObjectIdValue => data.objectId;
    #endregion

    #region ParentId getter

    /// <summary>
    /// Simple trace scopes have no parent: always ObjectId.None
    /// </summary>
    public ObjectId ParentId => ObjectId.None;

    /// <summary>
    /// Kept in step with ParentId, which is always None for a simple scope.
    /// </summary>
    public int ParentIdValue => 0;
    #endregion
    #endregion
    #region SetIntVal0 and SetIntVal1

    /// <summary>
    /// Retrieve the value0.
    /// </summary>
    public int Value0 { get => data.value0; set => SetIntVal0(value); }

    /// <summary>
    /// Write the given value0 into the trace element.
    /// </summary>
    /// <param name="value0">value0</param>
    public void SetIntVal0(int value0) => data.value0 = value0;

    /// <summary>
    /// Retrieve the value1.
    /// </summary>
    public int Value1 { get => data.value1; set => SetIntVal1(value); }

    /// <summary>
    /// Write the given value1 into the trace element.
    /// </summary>
    /// <param name="value1">value1</param>
    public void SetIntVal1(int value1) => data.value1 = value1;

    // Value2, Value3 and Value2Value3 are not stored in simple trace scopes, so they always return zero

    /// <summary>
    /// Retrieve value2: Always returns zero (only for TraceScope class!)
    /// </summary>
    public int Value2 => 0;
    /// <summary>
    /// Retrieve value3: Always returns zero (only for TraceScope class!)
    /// </summary>
    public int Value3 => 0;
    /// <summary>
    /// Retrieve value2Value3: Always returns zero (only for TraceScope class!)
    /// </summary>
    public long Value2Value3 => 0;

    /// <summary>
    /// Simple scopes store no guid, so this is always Guid.Empty.
    /// </summary>
    public System.Guid Guid => System.Guid.Empty;
    #endregion

    /// <summary>
    /// Identifies this element as a gap (i.e. part of circular buffer lost due to overflow)
    /// </summary>
    public bool IsGap => false;

    /// <summary>
    /// Always false, even after Error() has set the error scope bits; inspect State for those.
    /// </summary>
    public bool IsError => false;

    #region SimpleTraceScope beginTickCount and Duration

    /// <summary>
    /// Return the begin CPU tick count.
    /// </summary>
    public long BeginTickCount => System.Threading.Thread.VolatileRead(ref data.value23);

    /// <summary>
    /// Return the execution time in microseconds.
    /// </summary>
    public long Duration
    {
      // The result is in microseconds, rounded half up: Timestamp ticks are 100 ns, so adding 5
      // and dividing by 10 gives, for example, 1234 ticks becoming 123 us and 1235 ticks becoming
      // 124 us.
      get
      {
        // While closed, the end time is TickCount, set by Suppress. While open, the duration runs
        // against the current time.
        return State.IsClosed
          ? (new TraceEngine.Timestamp(TickCount - BeginTickCount).TimeSpanTicks + 5) / 10
          : (new TraceEngine.Timestamp(System.Diagnostics.Stopwatch.GetTimestamp() - BeginTickCount).TimeSpanTicks + 5) / 10;
      }
    }
    #endregion

    #region Close and dispose (both mean 'Done') 

    /// <summary>
    /// Mark this element as DONE without writing it to the trace log, and stop its time.
    /// </summary>
    public int Suppress()
    {
      // Suppression sets the Done and ScopeEnd bits without a write. State.IsOpen is then false,
      // so a later Dispose also writes nothing.
      StateValue = StateValue // Make this trace element mark its scope as Done - that way, it no longer appears as an open scope element.
                   | (uint) TraceState.Done
                   | (uint) TraceState.ScopeEnd;
      // Freezing the end time keeps Duration fixed from this point on, instead of continuing to
      // grow.
      TickCount = System.Diagnostics.Stopwatch.GetTimestamp(); // Suppression stops time to avoid wrong cumulated durations.
      // No element is written, so this returns the current buffer position, not this element's
      // position.
      return TraceEngine.MmrbTrace.TracePosition;
    }

    /// <summary>
    /// Trace this trace lement as ending its associated scope - i.e. set TraceState.ScopeMask to 'TraceState.Done | TraceState.ScopeEnd'
    /// </summary>
    /// <returns>trace element position</returns>
    public int Done() => Trace(additionalStateWithNewScopeState: (uint) TraceState.Done | (uint) TraceState.ScopeEnd);

    /// <summary>
    /// Trace this trace lement as indicating a read or write error in its associated scope, i.e. set TraceState.ScopeMask to 'TraceState.Error | TraceState.ScopeEnd'
    /// </summary>
    /// <returns>trace element position</returns>
    public int Error() => Trace(additionalStateWithNewScopeState: (uint) TraceState.Error | (uint) TraceState.ScopeEnd);

    /// <summary>
    /// Trace this trace lement as indicating a read or write error in its associated scope, i.e. set TraceState.ScopeMask to 'TraceState.Error | TraceState.ScopeEnd'
    /// </summary>
    /// <param name="exception">exception that occurred in the traced scope (ignored if null)</param>
    /// <returns>the given exception</returns>

    public Exception Error(Exception exception)
    {
      // A null exception is replaced by a new ArgumentNullException, so the formatting below never
      // dereferences null; the replacement is also what gets returned.
      exception = exception ?? new ArgumentNullException(Resources.TraceScopeErrorArgumentNull);
      // With no cached text, the message holds only the exception type and message; otherwise the
      // extended format keeps the existing text in front.
      if (string.IsNullOrEmpty(text))
      {
        // Invariant culture keeps the log text the same regardless of the thread's culture.
        text = string.Format(CultureInfo.InvariantCulture,
          Resources.TraceErrorFormat,
          exception.GetType().Name,
          exception.Message);
      }
      else
      {
        text = string.Format(CultureInfo.InvariantCulture,
          Resources.TraceErrorFormatExtended,
          text,
          exception.GetType().Name,
          exception.Message);
      }

      // The text is built before the write, because the write consumes and clears it. If the scope
      // is already closed, nothing is written.
      Error();
      return exception;
    }

    /// <summary>
    /// Trace this trace lement as ending its associated scope - i.e. set TraceState.ScopeMask to 'TraceState.ScopeEnd'
    /// </summary>
    public void Dispose()
    {
      // The open check keeps Dispose from adding a second end element after Done, Error or
      // Suppress.
      if (State.IsOpen) Trace(additionalStateWithNewScopeState: (uint) TraceState.ScopeEnd);
    }
    #endregion
    #region ScopeTraceElement: TickCount property getter

    /// <summary>
    /// A pointer to <see cref="data.tickCount"/>
    /// </summary>
    public long TickCount { get => System.Threading.Thread.VolatileRead(ref data.tickCount); set => System.Threading.Thread.VolatileWrite(ref data.tickCount, value); }
    #endregion

  }
}
