using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Defines a read-only wrapper around ITraceElement
    /// </summary>
    internal sealed class UITraceElement : IUITraceElement
    {
        private readonly string bits;

        private readonly OPCodeName def;

        private readonly ITraceElement item;

        private readonly string state;

        private readonly DateTime timestamp;

        /// <summary>
        /// The timestamp is fixed at construction as refTicks plus the element's TickCount, so a
        /// later change to refTicks does not move it. Example: refTicks 1000 and TickCount 250 give
        /// a DateTime of 1250 ticks.
        /// </summary>
        internal UITraceElement(ITraceElement element, OPCodeName def, int process, string state, long refTicks)
        {
            item = element;
            this.def = def;
            timestamp = new DateTime(refTicks + element.TickCount);
            // The bits text is computed once here, so UserBits costs nothing per read.
            bits = TraceState.GetBitsText(element.State);
            this.state = state;
            ProcessId = process;
        }

        /// <summary>
        /// To obtain the underlying pure(!) TraceElement object
        /// </summary>
        /// <returns></returns>
        public ITraceElement ToTraceElement() => item;

        public OPCodeName ToOPCodeName() => def;

        /// <summary>
        /// The cast yields the same definition object that ToOPCodeName returns.
        /// </summary>
        public static explicit operator OPCodeName(UITraceElement from) => from.def;

        /// <summary>
        /// A read-only copy of the TickCount property
        /// </summary>
        public long TickCount => item.TickCount;

        /// <summary>
        /// The string representation of the bits used
        /// </summary>
        public string UserBits => bits;

        /// <summary>
        /// A user-defined string-formatted state value 
        /// </summary>
        public string? State => state;

        /// <summary>
        /// A read-only copy of the UserId property
        /// </summary>
        public int UserId => item.UserId;

        /// <summary>
        /// A read-only copy of the ProcessId property
        /// </summary>
        public int ProcessId { get; internal set; }

        /// <summary>
        /// A read-only copy of the Duration(in track point count) property
        /// </summary>
        public long Duration { get; internal set; }

        /// <summary>
        /// A read-only copy of the Text property
        /// </summary>
        public string? Text => item.Text;

        /// <summary>
        /// A read-only copy of the Operation property
        /// </summary>
        public uint Operation => def.OperationValue;

        /// <summary>
        /// The name of the OPDomain enum member the element belongs to
        /// </summary>
        public string Domain => def.DomainName;

        /// <summary>
        /// The name of the OPApplication enum member the element belongs to
        /// </summary>
        public string Application => def.ApplicationName;

        /// <summary>
        /// The name of the OPComponent enum member the element belongs to
        /// </summary>
        public string Component => def.ComponentName;

        /// <summary>
        /// The name of the OPModule enum member the element belongs to
        /// </summary>
        public string Module => def.ModuleName;

        /// <summary>
        /// The name of the OPCode enum member the element belongs to
        /// </summary>
        public string Code => def.CodeName;

        /// <summary>
        /// A read-only copy of the persisted DateTime object, if any
        /// </summary>
        public DateTime Timestamp => timestamp;

        /// <summary>
        /// A read-only copy of the Value0 property
        /// </summary>
        public int Value0 => item.Value0;

        /// <summary>
        /// A read-only copy of the Value1 property
        /// </summary>
        public int Value1 => item.Value1;

        /// <summary>
        /// A read-only copy of the Value2 property
        /// </summary>
        public int Value2 => item.Value2;

        /// <summary>
        /// A read-only copy of the Value3 property
        /// </summary>
        public int Value3 => item.Value3;

        /// <summary>
        /// A read-only copy of the ObjectIdValue property
        /// </summary>
        public int ObjectId => item.ObjectIdValue;

        /// <summary>
        /// A read-only copy of the ParentIdValue property
        /// </summary>
        public int ParentId => item.ParentIdValue;

        /// <summary>
        /// An element counts as failed if either its state or the element itself reports an error.
        /// </summary>
        public bool HasError => item.State.IsError || item.IsError;

        /// <summary>
        /// A read-only copy of the Position property
        /// </summary>
        public int Position => item.Position;

        /// <summary>
        /// A read-only copy of the BeginPosition property
        /// </summary>
        public int BeginPosition => item.BeginPosition;

        /// <summary>
        /// The duration from the target on track <see cref="item"/> to the preceding track point
        /// </summary>
        public long GapDuration { get; internal set; }

        /// <summary>
        /// IsClosed can be set only inside the assembly, while IsMarked can be set by any caller.
        /// </summary>
        public bool IsClosed { get; internal set; }

        public bool IsMarked { get; set; }

        /// <summary>
        /// The key is the trace position, so two wrappers over elements at the same position share
        /// a key.
        /// </summary>
        public int Key => item.Position;
    }
}
