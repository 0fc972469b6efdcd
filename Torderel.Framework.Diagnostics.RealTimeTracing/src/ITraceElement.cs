using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// A single trace event. The raw members hold the stored fields as read. The processed members
    /// present the same data as typed values such as OPCode, ITraceState and ObjectId.
    /// </summary>
    public interface ITraceElement
    {
        // RawValues
        Int32 Position { get; }
        Int16 NumberOfTextElements { get; }
        UInt16 UserId { get; }
        Int64 TickCount { get; }
        UInt32 OperationValue { get; }
        UInt32 StateValue { get; }
        Int32 BeginPosition { get; }
        Int32 ObjectIdValue { get; }
        Int32 ParentIdValue { get; }
        Int32 Value0 { get; }
        Int32 Value1 { get; }
        Int32 Value2 { get; }
        Int32 Value3 { get; }
        Int64 Value2Value3 { get; }
        Boolean IsGap { get; }
        Boolean IsTextOverflow { get; }

        // Processed Values
        OPCode Operation { get; }
        ITraceState State { get; }
        ObjectId ObjectId { get; }
        ObjectId ParentId { get; }
        Guid Guid { get; }
        String Text { get; }
        Boolean IsError { get; }
    }
}
