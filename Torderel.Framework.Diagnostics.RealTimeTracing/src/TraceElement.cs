namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
  using System;

  internal sealed class TraceElement
      : ITraceElement
  {
    /// <summary>Bytes of the fixed part of an element (one slot).</summary>
    internal const int CommonSize = TraceEngine.TraceElemStruct.SIZEOF;
    /// <summary>Bytes of one text slot following the element.</summary>
    internal const int SizeofMmrbTextStruct = TraceEngine.TraceElemStruct.SIZEOF;
    /// <summary>Most text slots an element may carry.</summary>
    internal const int MaximumNumberOfTextElements = TraceEngine.MmrbStruct.MAX_NUM_TEXT_ELEMS_PER_TRACE_ITEM;

    internal TraceEngine.TraceElemStruct Data;
    internal TroubleFlags Trouble;

    private bool IsTroubleAnyOf(TroubleFlags flags)
    {
      return (this.Trouble & flags) != 0;
    } // TraceElement.IsTroubleAnyOf

    private void SetTrouble(bool on, TroubleFlags flags)
    {
      if (on)
        this.Trouble = this.Trouble | flags;
      else
        this.Trouble = this.Trouble & ~flags;
    } // TraceElement.SetTrouble
    #region Object

    /// <inheritdoc />
    public override int GetHashCode()
    {
      // Two elements read from the same position get the same hash.
      return this.Position;
    } // TraceElement.GetHashCode
    #endregion Object
    #region ctors

    internal TraceElement()
    {
    } // TraceElement.ctor

    /// <summary>
    /// Assumes 48-byte slots: the first holds the element and the rest may hold text. For example,
    /// a 240-byte buffer gives 5 slots and at most 4 text elements. A buffer shorter than 48 bytes
    /// gives -1, so any text is flagged as an error.
    /// </summary>
    internal TraceElement(byte[] buffer)
        : this(buffer, buffer.Length / TraceEngine.TraceElemStruct.SIZEOF - 1)
    {
    } // TraceElement.ctor

    internal unsafe TraceElement(byte[] buffer, int maxNumTextElemsInBuffer)
        : this()
    {
      // Pinning keeps the pointer valid while Initialize copies the element and its text out of
      // the array.
      fixed (byte * buf = buffer)
      {
        this.Initialize((TraceEngine.TraceElemStruct*)buf, maxNumTextElemsInBuffer);
      }
    } // TraceElement.ctor

    /// <summary>
    /// The fixed part only; text that the element claims is not read.
    /// </summary>
    internal unsafe TraceElement(TraceEngine.TraceElemStruct * p)
        : this(p, 0)
    {
    } // TraceElement.ctor

    internal unsafe TraceElement(TraceEngine.TraceElemStruct * p, int maxNumTextElems)
        : this()
    {
      this.Initialize(p, maxNumTextElems);
    } // TraceElement.ctor

    /// <summary>
    /// Callers must point p at an element that is followed by at least maxNumTextElems readable
    /// text slots whenever the element claims text.
    /// </summary>
    private unsafe void Initialize(TraceEngine.TraceElemStruct * p, int maxNumTextElems)
    {
      // The struct is copied by value, so later changes to the source memory are not seen. The
      // copy must come first because NumberOfTextElements reads from Data.
      this.Data = *p;
      int cnt = NumberOfTextElements;
      if (cnt != 0)
      {
        // fetch text
        if (0 < cnt && cnt <= maxNumTextElems)
        {
          // p + 1 advances by one TraceElemStruct, so the text is read from the memory right after
          // the element.
          TraceEngine.MmrbTextStruct* text
              = (TraceEngine.MmrbTextStruct*)(p + 1);
          // The occupied text size must fit into cnt slots of 48 bytes; with cnt 2, up to 96 bytes
          // are accepted. A larger size leaves Text null and marks only an overflow.
          if (text->SizeofStructOccupied <= cnt * TraceEngine.TraceElemStruct.SIZEOF)
          {
            this.Text = text->Value();
            this.IsTextOverflow = text->IsOverflow;
          }
          else
          {
            this.IsTextOverflow = true;
          }
        }
        else
        {
          // A negative count, or one larger than the space available, marks both overflow and
          // error. Text stays null.
          this.IsTextOverflow = true;
          this.IsError = true;
        }
      }
    } // TraceElement.Initialize
    #endregion ctors
    #region properties

    /// <inheritdoc />
    public int Position
    {
      get { return this.Data.position; }
    } // TraceElement.Position

    /// <inheritdoc />
    public short NumberOfTextElements
    {
      // A count is reported only when HasText is set; otherwise it is 0 whatever numTextElems
      // holds.
      get { return (this.Data.HasText) ? this.Data.numTextElems : (short)0; }
    } // TraceElement.NumberOfTextElements

    /// <inheritdoc />
    public UInt16 UserId
    {
      get { return this.Data.userId; }
    } // TraceElement.UserId

    /// <inheritdoc />
    public Int64 TickCount
    {
      get { return this.Data.tickCount; }
    } // TraceElement.TickCount

    /// <inheritdoc />
    public OPCode Operation
    {
      get { return new OPCode(this.OperationValue); }
    } // TraceElement.Operation

    /// <inheritdoc />
    public uint OperationValue
    {
      get { return this.Data.operation; }
    } // TraceElement.OperationValue

    /// <inheritdoc />
    public ITraceState State
    {
      get { return (TraceEngine.TraceState)this.Data.state; }
    } // TraceElement.State

    /// <inheritdoc />
    public uint StateValue
    {
      get { return this.Data.state; }
    } // TraceElement.StateValue

    /// <inheritdoc />
    public int BeginPosition
    {
      get { return this.Data.beginPosition; }
    } // TraceElement.BeginPosition

    /// <inheritdoc />
    public ObjectId ObjectId
    {
      get { return new ObjectId(this.ObjectIdValue); }
    } // TraceElement.ObjectId

    /// <inheritdoc />
    public int ObjectIdValue
    {
      get { return this.Data.objectId; }
    } // TraceElement.ObjectIdValue

    /// <inheritdoc />
    public ObjectId ParentId
    {
      get { return new ObjectId(this.ParentIdValue); }
    } // TraceElement.ParentId

    /// <inheritdoc />
    public int ParentIdValue
    {
      get
      {
        // value3 holds the parent id when Value3IsParent is set, and Value3 then returns 0.
        if (((TraceEngine.TraceState)this.Data.state).Value3IsParent)
          return this.Data.value3;
        else
          return (int)ObjectId.None;
      }
    } // TraceElement.ParentIdValue

    /// <inheritdoc />
    public Int32 Value0
    {
      // When ValuesAreGuid is set, the value fields hold the Guid, so Value0 to Value3 return 0
      // and only Guid is meaningful.
      get { return (!((TraceEngine.TraceState)this.Data.state).ValuesAreGuid) ? this.Data.value0 : 0; }
    } // TraceElement.Value0

    /// <inheritdoc />
    public Int32 Value1
    {
      get { return (!((TraceEngine.TraceState)this.Data.state).ValuesAreGuid) ? this.Data.value1 : 0; }
    } // TraceElement.Value1

    /// <inheritdoc />
    public Int32 Value2
    {
      get { return (!((TraceEngine.TraceState)this.Data.state).ValuesAreGuid) ? (!((TraceEngine.TraceState)this.Data.state).IsSimple) ? this.Data.value2 : 0 : 0; }
    } // TraceElement.Value2

    /// <inheritdoc />
    public Int32 Value3
    {
      get { return (!((TraceEngine.TraceState)this.Data.state).ValuesAreGuid) ? (!((TraceEngine.TraceState)this.Data.state).IsSimple) ? (!((TraceEngine.TraceState)this.Data.state).Value3IsParent) ? this.Data.value3 : 0 : 0 : 0; }
    } // TraceElement.Value3

    /// <inheritdoc />
    public Int64 Value2Value3
    {
      get { return this.Data.value23; }
    } // TraceElement.Value2Value3

    /// <inheritdoc />
    public Guid Guid
    {
      get { return (((TraceEngine.TraceState)this.Data.state).ValuesAreGuid) ? this.Data.guid : System.Guid.Empty; }
    } // TraceElement.Guid

    /// <inheritdoc />
    public string Text { get; internal set; }

    /// <inheritdoc />
    public bool IsGap
    {
      get { return this.Data.IsGap; }
    } // TraceElement.IsGap

    /// <inheritdoc />
    public bool IsTextOverflow
    {
      get { return this.IsTroubleAnyOf(TroubleFlags.TextOverflow); }
      internal set { this.SetTrouble(value, TroubleFlags.TextOverflow); }
    } // TraceElement.IsTextOverflow

    /// <inheritdoc />
    public bool IsError
    {
      get { return this.IsTroubleAnyOf(TroubleFlags.Error); }
      internal set { this.SetTrouble(value, TroubleFlags.Error); }
    } // TraceElement.IsError
    #endregion
    #region enum TroubleFlags

    [Flags]
    internal enum TroubleFlags
    {
      None = 0,
      TextOverflow = 1,
      Error = 2,
    } // TraceElement.TroubleFlags
    #endregion
  } // Torderel.Framework.Diagnostics.RealTimeTracing.TraceElement
} // Torderel.Framework.Diagnostics.RealTimeTracing
