using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Maps between a packed UInt32 operation value and its per-scope parts.
    /// </summary>
    public interface IOPCodeLayout
    {
        UInt32 Compose(params Int32[] parts);
        Int32[] Decompose(UInt32 operation);
        UInt32[] GetMasks();
        Int32 MaxParts { get; }
        UInt32 ShiftToScope(Int32 value, Int32 scope);
        Boolean IsInScopeRange(Int32 value, Int32 scope);
    }
}
