using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Flags can be combined: Verbose | Hidden gives 3.
    /// </summary>
    [Flags]
    public enum OPCodeTags
    {
        None = 0,
        Empty = None,
        Verbose = 1,
        Hidden = 2
    }
}
