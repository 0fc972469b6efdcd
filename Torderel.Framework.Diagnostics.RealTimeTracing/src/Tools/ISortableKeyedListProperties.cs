using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Returns Int32 so it can back a sort of IStatisticsElement rows.
    /// </summary>
    internal delegate Int32 StatisticsElementCompareDelegate(IStatisticsElement lhs, IStatisticsElement rhs);
}
