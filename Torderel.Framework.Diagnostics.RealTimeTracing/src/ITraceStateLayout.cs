using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Bit layout of a state value: packs parts and user bits into a UInt32 and unpacks them.
    /// </summary>
    public interface ITraceStateLayout
    {
        UInt32 Compose(Int32[] parts);
        Int32[] Decompose(UInt32 state);
        UInt32[] GetMasks();
        Int32 MaxParts { get; }
        Int32 MaxUserBits { get; }
        UInt32 SetStateBit(Int32 bit);
    }
}
