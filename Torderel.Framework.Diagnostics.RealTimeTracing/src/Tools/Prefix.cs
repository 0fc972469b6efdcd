using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Comparison delegates for the capture rows, one per row interface, all returning an integer.
    /// </summary>
    internal delegate int TechnicalStatisticsElementCompareDelegate(ITechnicalStatisticsElement lhs, ITechnicalStatisticsElement rhs);
    internal delegate int TextStatisticsElementCompareDelegate(ITextStatisticsElement lhs, ITextStatisticsElement rhs);
    internal delegate int UITraceElementCompareDelegate(IUITraceElement lhs, IUITraceElement rhs);
    internal delegate Int32 UserInfoElementCompareDelegate(IUserInfo lhs, IUserInfo rhs);
}

namespace System
{
    /// <summary>
    /// Parameterless predicate declared in the System namespace next to Predicate&lt;T&gt;.
    /// </summary>
    public delegate Boolean Predicate();
}
