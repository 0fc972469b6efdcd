using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Name counterpart of IOPCodeLayout: splits operation names into scope parts and joins them
    /// again.
    /// </summary>
    public interface IOPCodeNameLayout
    {
        String Compose(String[] parts);
        String Compose(String[] parts, Int32 scope);
        String[] Decompose(String name);
        String[] Decompose(String name, Int32 scope);
        Int32 MaxParts { get; }
        Int32 GetScope(String name);
        void Validate(String name);
        void Validate(String name, Int32 scope);
    }
}
