using System;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;
using System.Globalization;
using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
  /// <summary>
  /// Represents a span of execution in the trace log.
  /// </summary>
  /// <remarks>Use this class like a value type! Don't create pointers or references to this type!</remarks>
  public struct TraceScope : IDisposable, ITraceElement
  {
    #region Fields, all private

    /// <summary>
    /// Value semantics matter here: the state lives in this field, so copies of the struct diverge,
    /// and closing one copy does not close the others.
    /// </summary>
    TraceEngine.TraceElemStruct data;       // MMRB element data

    #region JUST 32-bit-ALIGNED STRINGS POSSIBLE
    /// <summary>
    /// Local(!) buffer for caching an additional trace string - but only in the context which created this trace element
    /// </summary>
    private string text;

    #endregion
    #endregion // Fields, all private

    #region Construction of TraceScope objects

    /// <summary>
    /// Constructor for a scope without text or values
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    public TraceScope(OPCode opCode) : this(opCode, ObjectId.None, ObjectId.None, null)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="traceText">optional text message</param>
    /// <param name="values">up to 2 additional optional integers containing information</param>
    public TraceScope(OPCode opCode, string traceText, params int[] values) : this(opCode, ObjectId.None, ObjectId.None, traceText, values)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="objId">an optional integer id identifying the context this element is related to</param>
    /// <param name="traceText">optional text message</param>
    /// <param name="values">up to 2 additional optional integers containing information</param>
    public TraceScope(OPCode opCode, ObjectId objId, string traceText, params int[] values) 
      : this(opCode, objId, ObjectId.None, traceText, values)
    {
    }

    /// <summary>
    /// Constructor for traced guids
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="traceText">optional text message</param>
    /// <param name="value">an optional 128-bit guid value</param>
    public TraceScope(OPCode opCode, ObjectId objectId, string traceText, System.Guid value) : this()
    {
      // The guid constructor skips the user state bits and writes at once with ValsAreGuid set, so
      // Value0 to Value3 report zero for this scope.
      data = new TraceEngine.TraceElemStruct(opCode.IsGap ? (uint)OPCode.General.Comment : (uint)opCode, (int)objectId, (int)ObjectId.None, new int[0])
      {
        guid = value,
        state = (uint)TraceState.ScopeBegin | (uint)TraceState.ValsAreGuid,
      };
      text = traceText;
      // A full scope writes its begin element immediately. BeginPosition is the position returned
      // by that write, not the position read before it.
      BeginPosition = Trace();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="opCode">OPCode of this trace element, controls how the element and its values are handled in the trace output</param>
    /// <param name="objId">an optional integer id identifying the context this element is related to</param>
    /// <param name="parentId">an optional integer id identifying the context (like httprequest, thread, process) this element is related to</param>
    /// <param name="traceText">optional text message</param>
    /// <param name="values">up to 2 additional optional integers containing information</param>
    public TraceScope(OPCode opCode, ObjectId objId, ObjectId parentId, string traceText, params int[] values)
      : this(opCode, objId, parentId, traceText, stateBits: 0, values: values)
    {
    }

    /// <summary>
    /// Unlike SimpleTraceScope, this constructor writes a begin element now, and each later end or
    /// extra call writes a further element.
    /// </summary>
    public TraceScope(OPCode opCode, ObjectId objId, ObjectId parentId, string traceText, uint stateBits, params int[] values)
    {
      // start with an empty element, fill in our stuff and store it in our member 'data'
      this = default;
      // Gap op codes are mapped to General.Comment before the element is built.
      data = new TraceEngine.TraceElemStruct(
        ((uint) (opCode.IsGap ? OPCode.General.Comment : opCode)),
        (int) objId,
        (int) parentId,
        values);
      
      // Special case to mark scopes and the other user data beginning as well!
      StateValue = (uint) new TraceState(StateValue | (uint) TraceState.ScopeBegin).SetAllUserBits(stateBits);

      // Text set here goes into the begin element only, since Trace clears it afterwards.
      text = traceText;
      // Set after the write, so BeginPosition holds the position returned by that write.
      BeginPosition = Trace();
    }

    #region TraceState.User bits 0-8; methods SetStateBitOn/SetStateBitOff/SetStateBit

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
    /// Set user flag with given number from 0 to 8 to ON (same as <see cref="SetStateBitOn"/>).
    /// </summary>
    /// <param name="bit">number from 0 to 8</param>
    public void SetStateBit(int bit) => SetStateBitOn(bit);

    /// <summary>
    /// Return the state of flag with given number from 0 to 8.
    /// </summary>
    /// <param name="bit">number from 0 to 8</param>
    /// <returns>true if this user flag is ON</returns>
    [System.Runtime.CompilerServices.IndexerName("UserBits")]
    public bool this[int bit] { get => ((TraceState) StateValue).IsBitOn(bit); set => StateValue = (uint) ((TraceState) StateValue).SetBit(bit, value); }
    #endregion

    /// <summary>
    /// Write the data member to MMRB, clear the additional text member, return the current trace eleme position
    /// </summary>
    /// <returns>trace element position</returns>
    int Trace()
    {
      // The engine takes data by ref; the text is cleared afterwards so it is not repeated in
      // later elements of the same scope.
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
      // Once Done or Error has closed the scope, every later call returns -1 without writing.
      // ExtraTrace only works while the scope is still open.
      if (State.IsOpen) // only to first call here marks this element as closed and prepared to (later) (be overwritten)
      {
        // Replaces only the scope bits (Begin, Extra, End, Done, Error); the user bits and the
        // value-type flags are kept.
        StateValue = (StateValue & ~(uint) TraceState.ScopeMask) | additionalStateWithNewScopeState;
        return Trace();
      }
      else
        return -1;
    }
    #endregion // Construction of TraceScope objects

    #region Inspector methods, consts and properties (root data and value data and trace state data)

    #region Root data getter/setter properties

    /// <summary>
    /// A pointer to <see cref="data.state"/>
    /// </summary>
    public uint StateValue { get => System.Threading.Thread.VolatileRead(ref data.state); private set => System.Threading.Thread.VolatileWrite(ref data.state, value); }

    /// <summary>
    /// A pointer to <see cref="data.beginPosition"/>, the MMRB position of the first trace element with the current TraceState.ScopeMask state flags
    /// </summary>
    public int BeginPosition { get => System.Threading.Thread.VolatileRead(ref data.beginPosition); private set => System.Threading.Thread.VolatileWrite(ref data.beginPosition, value); }

    #region ObjectId/ParentId getter
    /// <summary>
    /// A pointer to <see cref="data.objectId"/>
    /// </summary>
    public ObjectId ObjectId => new ObjectId (data.objectId);

    /// <summary>
    /// Return the raw value 
    /// </summary>
    public int ObjectIdValue => data.objectId;

    /// <summary>
    /// If the user flags is ParentId used, return data.value3 ('ParentId' coded as an integer) as a ObjectId
    /// If the user flags is not ParentId used, return ObjectId.None
    /// </summary>
    public ObjectId ParentId => (State.Value3IsParent) ? new ObjectId (data.value3) : ObjectId.None;
    
    /// <summary>
    /// Retrieve the ParentId as an integer
    /// </summary>
    public int ParentIdValue => ParentId.ToInt32();
    #endregion
    #region Values and full int64 Value2Value3

    /// <summary>
    /// Retrieve the value 0 if <see cref="State"/>.ValuesAreGuid is false, return zero otherwise
    /// </summary>
    public int Value0 { get => State.ValuesAreGuid ? 0 : data.value0; set => SetIntVal0(value); }

    /// <summary>
    /// Retrieve the value 1 if <see cref="State"/>.ValuesAreGuid is false, return zero otherwise
    /// </summary>
    public int Value1 { get => State.ValuesAreGuid ? 0 : data.value1; set => SetIntVal1(value); }

    /// <summary>
    /// Retrieve the value 2 if <see cref="State"/>.IsSimple is false, return zero otherwise
    /// </summary>
    public int Value2 { get { var state = State; return state.ValuesAreGuid ? 0 : (state.IsSimple ? 0 : data.value2); } set => SetIntVal2(value); }

    /// <summary>
    /// Retrieve the value 3 if <see cref="State"/>.IsSimple is false, return zero otherwise
    /// </summary>
    public int Value3 {
      // When value3 holds the parent id, it is hidden here and exposed through ParentId instead.
      get { var state = State; return state.ValuesAreGuid ? 0 : (state.IsSimple ? 0 : (state.Value3IsParent ? 0 : data.value3)); }
      // Writing Value3 clears Val3IsParent, which drops the parent id.
      set => SetIntVal3(value);
    }

    /// <summary>
    /// Retrieve value3 shifted by 32 bits plus value2.
    /// </summary>
    public long Value2Value3
    {
      // Returns the raw 64-bit slot whatever the state flags are, so it is not zeroed when the
      // values are a guid.
      get
      {
        // The full barrier keeps this read from being served from a value cached before other
        // threads' writes.
        System.Threading.Thread.MemoryBarrier();
        return data.value23;
      }
    }

    /// <summary>
    /// Retrieve the guid value, or Guid.Empty if the values are not a guid.
    /// </summary>
    public System.Guid Guid { get => State.ValuesAreGuid ? data.guid : System.Guid.Empty; set => SetGuid(value); }
    #endregion
    #endregion //Root data getter/setter properties

    #region SetIntVal0..V3, SetIntVals and SetGuid

    /// <summary>
    /// Write the given value0 into the trace element.
    /// </summary>
    /// <param name="value0">value0</param>
    public void SetIntVal0(int value0)
    {
      // The barriers around the write order the value and the flag change relative to other memory
      // accesses; the flag update itself is a plain read-modify-write and is not atomic.
      System.Threading.Thread.MemoryBarrier();
      data.value0 = value0;
      // An integer write invalidates any guid stored across the value slots, so ValsAreGuid is
      // cleared.
      data.state &= ~(uint)TraceState.ValsAreGuid;  // overwrite guid flag
      System.Threading.Thread.MemoryBarrier();
    }

    /// <summary>
    /// Write the given value1 into the trace element.
    /// </summary>
    /// <param name="value1">value1</param>
    public void SetIntVal1(int value1)
    {
      System.Threading.Thread.MemoryBarrier();
      data.value1 = value1;
      data.state &= ~(uint)TraceState.ValsAreGuid;
      System.Threading.Thread.MemoryBarrier();
    }

    /// <summary>
    /// Write the given value 2 into the trace element in a thread save way.
    /// </summary>
    public void SetIntVal2(int value2)
    {
      System.Threading.Thread.MemoryBarrier();
      data.value2 = value2;
      data.state &= ~(uint)TraceState.ValsAreGuid;
      System.Threading.Thread.MemoryBarrier();
    }


    /// <summary>
    /// Write the given value 3 into the trace element in a thread save way.
    /// </summary>
    public void SetIntVal3(int value3)
    {
      // Unlike the other setters, value3 also clears Val3IsParent, because the parent id shares
      // this slot.
      System.Threading.Thread.MemoryBarrier();
      data.value3 = value3;
      System.Threading.Thread.MemoryBarrier();
      // A separate barrier makes the new value visible before the flags that change how it is
      // read.
      data.state &= ~((uint)TraceState.Val3IsParent | (uint)TraceState.ValsAreGuid);
      System.Threading.Thread.MemoryBarrier();
    }

    /// <summary>
    /// Write the given value0 to value3 into the trace element.
    /// </summary>
    public void SetIntVals(int value0, int value1, int value2, int value3)
    {
      // The values are written one at a time, so a reader may see a mix of old and new values in
      // between.
      SetIntVals(value0, value1, value2);
      SetIntVal3(value3);
    }

    /// <summary>
    /// Write the given value0 to value2 into the trace element.
    /// </summary>
    public void SetIntVals(int value0, int value1, int value2)
    {
      SetIntVals(value0, value1);
      SetIntVal2(value2);
    }
    
    /// <summary>
    /// Write the given value0 and value1 into the trace element.
    /// </summary>
    public void SetIntVals(int value0, int value1)
    {
      SetIntVal0(value0);
      SetIntVal1(value1);
    }

    /// <summary>
    /// Write the given value0 into the trace element.
    /// </summary>
    public void SetIntVals(int value0)
    {
      SetIntVal0(value0);
    }

    /// <summary>
    /// Write the given guid into the trace element.
    /// </summary>
    public void SetGuid(System.Guid value)
    {
      // The guid overlays the integer slots, including value3, so the parent flag is cleared and
      // the guid flag is set.
      System.Threading.Thread.MemoryBarrier();
      data.guid = value;
      data.state &= ~(uint) TraceState.Val3IsParent;
      data.state |= (uint) TraceState.ValsAreGuid;
      System.Threading.Thread.MemoryBarrier();
    }
    #endregion // SetIntVal0..V3, SetIntVals and SetGuid

    #region Trace message inspector extension

    /// <summary>
    /// Replaces any cached text; it is written with the next element and then cleared.
    /// </summary>
    public void SetText(string traceMessage) => text = traceMessage;

    /// <summary>
    /// The additional trace text.
    /// </summary>
    public string Text { get => text; set => text = value; }

    /// <summary>
    /// True if the text does not fit into the trace element.
    /// </summary>
    public bool IsTextOverflow => TraceEngine.MmrbStruct.IsTextOverflow(text);

    #endregion

    /// <summary>
    /// Identifies this element as a gap (i.e. part of circular buffer lost due to overflow)
    /// </summary>
    public bool IsGap => false;

    /// <summary>
    /// Always false, even after Error(); error status is held in the State scope bits.
    /// </summary>
    public bool IsError => false;


    #region Simple Morememory ring buffer inspector consts and properties

    /// <summary>
    /// Write position in MMRB (0 if is a gap)
    /// </summary>
    public int Position => data.position;

    /// <summary>
    /// Counts the text still waiting to be written; this is the count for null right after a write.
    /// </summary>
    public short NumberOfTextElements => (short) TraceEngine.MmrbStruct.GetNumberOfTextElements(text);
    #endregion

    #region Morememory ring buffer inspector consts and properties

    /// <summary>
    /// A pointer to <see cref="data.userId"/>
    /// </summary>
    public ushort UserId => data.userId;

    // Access to the internal state 
    public ITraceState State => new TraceState(StateValue);

    /// <summary>
    /// A pointer to <see cref="data.tickCount"/>
    /// </summary>
    public long TickCount { get => data.tickCount; }

    /// <summary>
    /// The integer with the upper 12 bits containing the op code operation please use <see cref="Operation"/>)
    /// </summary>
    public OPCode Operation => new OPCode(data.operation);

    /// <summary>
    /// The integer with the upper 12 bits containing the op code operation (or use <see cref="Operation"/>)
    /// </summary>
    public uint OperationValue => data.operation;
    #endregion // Simple MMRB inspector consts and properties
    #endregion // Inspector methods, consts and properties

    #region TraceScope: close and dispose (both mean 'Done') and 'classic' TraceScope Error and ExtraTrace functions

    /// <summary> Trace this trace lement as an extra entry that extends its associated scope - i.e. mark it TraceState.ScopeMask with 'TraceState.ScopeExtra'
    /// </summary>
    /// <returns>trace element position</returns>
    public int ExtraTrace() => Trace(additionalStateWithNewScopeState: (uint) TraceState.ScopeExtra);

    /// <summary> Trace this trace lement as an extra entry that extends its associated scope - i.e. mark it TraceState.ScopeMask with 'TraceState.ScopeExtra'
    /// </summary>
    /// <param name="traceMessage">A new text that will replace any existing trace element text)</param>
    /// <returns>trace element position</returns>
    public int ExtraTrace(string traceMessage)
    {
      // The new text replaces, rather than appends to, any text still waiting to be written.
      SetText(traceMessage);
      return ExtraTrace();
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
      // A null argument is replaced by an ArgumentNullException, and that replacement is what gets
      // returned.
      exception = exception ?? new ArgumentNullException(Resources.TraceScopeErrorArgumentNull);
      // Existing cached text is kept as a prefix of the error message; otherwise only the
      // exception type and message are used.
      if (string.IsNullOrEmpty(text))
      {
        text = string.Format(
          CultureInfo.InvariantCulture,
          Resources.TraceErrorFormat,
            exception.GetType().Name,
            exception.Message);
      }
      else
      {
        text = string.Format(
          CultureInfo.InvariantCulture,
          Resources.TraceErrorFormatExtended,
            text,
            exception.GetType().Name,
            exception.Message);
      }

      // The text is formatted before the write, because the write clears it. On a scope that is
      // already closed, nothing is written and the text stays cached.
      Error();
      return exception;
    }

    /// <summary>
    /// Trace this trace lement as ending its associated scope - i.e. set TraceState.ScopeMask to 'TraceState.ScopeEnd'
    /// </summary>
    public void Dispose()
    {
      // Writing only while open prevents a second end element after Done or Error.
      if (State.IsOpen) Trace(additionalStateWithNewScopeState: (uint) TraceState.ScopeEnd);
    }

    #endregion

    #region TraceScope Assertions

    /// <summary>
    /// Trace a warning, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <returns></returns>
    public int Assert(bool predicate) => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(msg: null);

    /// <summary>
    /// Trace a warning, if the condition in <see cref="predicate"/> is <c>false</c>.
    /// </summary>
    /// <param name="predicate"></param>
    /// <param name="traceMessage"></param>
    /// <returns></returns>
    public int Assert(bool predicate, string traceMessage) => predicate ? TraceEngine.MmrbTrace.TracePosition : AssertInternal(traceMessage);

    /// <summary>
    /// Marks the element Error and ScopeExtra; the scope stays open, so it can still be ended
    /// normally.
    /// </summary>
    private int AssertInternal(string msg)
    {
      // Frame 2 is the caller of Assert: frame 0 is this method and frame 1 is Assert. Keep the
      // call depth at exactly two if this code is refactored.
      var frame = new System.Diagnostics.StackTrace(true).GetFrame(2);
      SetText(string.IsNullOrEmpty(msg)
        ? string.Format(CultureInfo.InvariantCulture, Resources.AssertFailed, frame.GetMethod().Name, frame.GetFileName(), frame.GetFileLineNumber())
        : msg);

      // On a closed scope, the failed assertion is not written and this returns -1.
      return Trace(additionalStateWithNewScopeState: (uint) TraceState.Error | (uint) TraceState.ScopeExtra);
    }

    #endregion
  }
}
