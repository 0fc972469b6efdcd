using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Holds one trace record for an object. Open writes its begin record, Close or Dispose its end
    /// record, and Trace writes extra records under the same object id.
    /// </summary>
    public sealed class TraceObject
        : IDisposable, ITraceElement
    {
        TraceElemStruct data;
        string currentText;
        long beginTickCount;
        readonly bool autoTrace;

        public void Dispose()
        {
            if (IsDisposed)
                return;

            // An end record is written only for an object that was opened and not yet closed. It
            // is marked Done only when the object was built with autoTrace.
            if (State.IsInitialized && !State.IsClosed)
                Teardown(autoTrace);

            IsDisposed = true;

            GC.SuppressFinalize(this);
        }

        internal bool IsDisposed { get; private set; }

        static int Trace(ref TraceElemStruct data, ref string text)
        {
            // The text is cleared after every write. A text given once goes out with the next
            // record only and is not repeated by later ones.
            var res = MmrbTrace.Write(ref data, text);
            text = null;

            return res;
        }

        void Initialize()
        {
            StateValue |= (uint)TraceState.ScopeBegin;

            BeginPosition = Trace(ref this.data, ref this.currentText);
            // When the write returns -1, the start time comes from the Stopwatch. Otherwise it is
            // read back from the record's tick field.
            BeginTickCount = BeginPosition != -1 ? TickCount : Stopwatch.GetTimestamp();
        }

        void Teardown(bool done)
        {
            StateValue |= (uint)TraceState.ScopeEnd;
            if (done)
                StateValue |= (uint)TraceState.Done;

            // On -1 the end time is set from the Stopwatch, so Lifetime still has an end value to
            // subtract from.
            if (Trace(ref this.data, ref this.currentText) == -1)
                TickCount = Stopwatch.GetTimestamp();
        }

        public TraceObject(OPCode opCode, ObjectId objectId, ObjectId parentId, string currentText, uint stateBits, params int[] values)
        {
            // A gap opcode is stored as General.Object, and an invalid (zero) id is replaced by a
            // fresh one.
            data = new TraceElemStruct((uint)(opCode.IsGap ? OPCode.General.Object : opCode), (int)(objectId.IsValid ? objectId : ObjectId.New()), (int)parentId, values);

            StateValue |= (uint)TraceState.Object;
            StateValue = (uint)((TraceState)StateValue).SetAllUserBits(stateBits);

            this.currentText = currentText;
        }

        public TraceObject()
            : this(OPCode.General.Object, ObjectId.New(), ObjectId.None, default(string), 0, new int[0])
        {
        }

        public TraceObject(OPCode opCode)
            : this(opCode, ObjectId.New(), ObjectId.None, default(string), 0, new int[0])
        {
        }

        public TraceObject(OPCode opCode, ObjectId parentId)
            : this(opCode, ObjectId.New(), parentId, default(string), 0, new int[0])
        {
        }

        /// <summary>
        /// Only this overload can open at construction. With autoTrace the begin record is written
        /// here and Dispose closes with Done set.
        /// </summary>
        public TraceObject(OPCode opCode, ObjectId parentId, string traceText, bool autoTrace = false)
            : this(opCode, ObjectId.New(), parentId, traceText, 0, new int[0])
        {
            this.autoTrace = autoTrace;
            if (autoTrace)
                Initialize();
        }

        public TraceElemStruct Data { get { return this.data; } }

        long BeginTickCount
        {
            get { return Thread.VolatileRead(ref beginTickCount); }
            set { Thread.VolatileWrite(ref beginTickCount, value); }
        }

        public OPCode OPCode { get { return Operation; } }

        public long Lifetime
        {
            get
            {
                // Lifetime is 0 before Open. After Close it uses the stored end tick, otherwise
                // the current Stopwatch value.
                if (!State.IsInitialized)
                    return 0;

                // Adding 5 before dividing by 10 rounds half up: 1234 gives 123, 1235 gives 124.
                if (State.IsClosed)
                    return (new Timestamp((this.TickCount - BeginTickCount)).TimeSpanTicks + 5) / 10;

                var tmpCount = Stopwatch.GetTimestamp();
                return (new Timestamp((tmpCount - BeginTickCount)).TimeSpanTicks + 5) / 10;
            }
        }

        [IndexerName("UserBits")]
        public bool this[int bit]
        {
            get { return ((TraceState)StateValue).IsBitOn(bit); }
            set { this.StateValue = (uint)((TraceState)StateValue).SetBit(bit, value); }
        }

        public int BeginPosition
        {
            get { return Thread.VolatileRead(ref data.beginPosition); }
            private set { Thread.VolatileWrite(ref data.beginPosition, value); }
        }

        public ObjectId ObjectId { get { return new ObjectId(this.data.objectId); } }

        public int ObjectIdValue { get { return this.data.objectId; } }

        public int Position { get { return (Thread.VolatileRead(ref data.position)); } }

        public short NumberOfTextElements
        {
            get { return (short)MmrbStruct.GetNumberOfTextElements(currentText); }
        }

        public ushort UserId { get { return Thread.VolatileRead(ref data.userId); } }

        public long TickCount
        {
            get { return Thread.VolatileRead(ref data.tickCount); }
            private set { Thread.VolatileWrite(ref data.tickCount, value); }
        }

        public OPCode Operation { get { return new OPCode(OperationValue); } }

        public uint OperationValue { get { return this.data.operation; } }

        public ITraceState State { get { return new TraceState(StateValue); } }

        public uint StateValue
        {
            get { return Thread.VolatileRead(ref this.data.state); }
            private set { Thread.VolatileWrite(ref this.data.state, value); }
        }

        public ObjectId ParentId { get { return (State.Value3IsParent ? new ObjectId(data.value3) : ObjectId.None); } }

        public int ParentIdValue { get { return ParentId.ToInt32(); } }

        /// <summary>
        /// All value getters return 0 when the values hold a Guid. Value2 and Value3 also return 0
        /// for a simple state, and Value3 also when it holds the parent id.
        /// </summary>
        public int Value0
        {
            get { return !State.ValuesAreGuid ? data.value0 : 0; }
            set { SetIntVal0(value); }
        }

        public int Value1
        {
            get { return !State.ValuesAreGuid ? data.value1 : 0; }
            set { SetIntVal1(value); }
        }

        public int Value2
        {
            get
            {
                var state = this.State;
                return !state.ValuesAreGuid ? !state.IsSimple ? data.value2 : 0 : 0;
            }
            set { SetIntVal2(value); }
        }

        public int Value3
        {
            get
            {
                var state = this.State;
                return !state.ValuesAreGuid ? !state.IsSimple ? !state.Value3IsParent ? data.value3 : 0 : 0 : 0;
            }
            set { SetIntVal3(value); }
        }

        public long Value2Value3
        {
            get
            {
                // A full barrier keeps this 64-bit read of value2 and value3 from moving before
                // earlier memory operations.
                Thread.MemoryBarrier();
                return data.value23;
            }
        }

        public Guid Guid { get { return Guid.Empty; } }

        public string Text
        {
            get { return currentText; }
            set { currentText = value; }
        }

        public bool IsGap { get { return false; } }

        public bool IsTextOverflow { get { return MmrbStruct.IsTextOverflow(currentText); } }

        public bool IsError { get { return false; } }

        public void Open()
        {
            if (State.IsInitialized)
                return;

            Initialize();
        }

        public void Close()
        {
            if (!State.IsInitialized || State.IsClosed)
                return;

            Teardown(done: true);
        }

        public void Trace(string traceText, params int[] values)
        {
            Trace(ParentId, StateValue, traceText, values);
        }

        public void Trace(uint stateBits, string traceText, params int[] values)
        {
            Trace(ParentId, stateBits, traceText, values);
        }

        public void Trace(ObjectId parentId, uint stateBits, string traceText, params int[] values)
        {
            // Records are written only between Open and Close. Any other call is silently dropped.
            if (State.IsClosed)
                return;

            if (!State.IsInitialized)
                return;


            // This is built as a local copy, so the object's own record is untouched.
            // beginPosition ties it to the begin record.
            var data = new TraceElemStruct((uint)OPCode, (int)ObjectId, (int)parentId, values) { beginPosition = BeginPosition };

            data.state |= (uint)((TraceState)StateValue).SetAllUserBits(stateBits);
            // The scope bits are replaced by ScopeExtra, so this record is never read as a begin
            // or an end.
            data.state &= ~(uint)TraceState.ScopeMask;
            data.state |= (uint)TraceState.ScopeExtra;

            Trace(ref data, ref traceText);
        }

        public void SetStateBit(int bit, bool on)
        {
            TraceState state = (TraceState)StateValue;
            state = state.SetBit(bit, on);

            StateValue = state.ToUInt32();
        }

        public void SetError()
        {
            StateValue |= (uint)TraceState.Error;
        }

        public void SetIntVals(params int[] values)
        {
            Thread.MemoryBarrier();
            // The whole record is rebuilt. Only beginPosition and state are carried over from the
            // current one.
            this.data = new TraceElemStruct((uint)OPCode, (int)ObjectId, (int)ParentId, values) { beginPosition = BeginPosition, state = StateValue };
            Thread.MemoryBarrier();
        }

        public void SetIntVal0(int value)
        {
            // The other values are read through their getters, so any value the state masks comes
            // back as 0 and is stored as 0.
            SetIntVals(value, Value1, Value2, Value3);
        }

        public void SetIntVal1(int value)
        {
            SetIntVals(Value0, value, Value2, Value3);
        }

        public void SetIntVal2(int value)
        {
            SetIntVals(Value0, Value1, value, Value3);
        }

        public void SetIntVal3(int value)
        {
            SetIntVals(Value0, Value1, Value2, value);
        }
    }
}
