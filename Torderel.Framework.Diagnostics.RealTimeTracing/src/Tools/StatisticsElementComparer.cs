/*
 * Two comparers for sorting statistics lists, one ordering by operation and one by key. Each wraps
 * a comparison delegate that its Compare method calls unchanged, and a Natural property builds the
 * usual instance.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// List sorting helper.
    /// </summary>
    public sealed class StatisticsElementComparer : IComparer<IStatisticsElement>
    {
        readonly Comparison<IStatisticsElement> compare;

        private StatisticsElementComparer(Comparison<IStatisticsElement> del)
        {
            this.compare = del;
        }

        public int Compare(IStatisticsElement x, IStatisticsElement y)
        {
            // Neither argument is checked, so a null element makes the lambda throw
            // NullReferenceException.
            return compare(x, y);
        }

        /// <summary>
        /// Natural comparer sorts by operation.
        /// </summary>
        public static IComparer<IStatisticsElement> Natural
        {
            // Each read of Natural builds a new comparer, and the order is whatever CompareTo of
            // Operation defines.
            get { return new StatisticsElementComparer((lhs, rhs) => lhs.Operation.CompareTo(rhs.Operation)); }
        }
    }

    /// <summary>
    /// List sorting helper.
    /// </summary>
    public sealed class TextStatisticsElementComparer : IComparer<ITextStatisticsElement>
    {
        readonly Comparison<ITextStatisticsElement> compare;

        private TextStatisticsElementComparer(Comparison<ITextStatisticsElement> del)
        {
            this.compare = del;
        }

        public int Compare(ITextStatisticsElement x, ITextStatisticsElement y)
        {
            return compare(x, y);
        }

        /// <summary>
        /// Natural comparer sorts by key (the text's hash value).
        /// </summary>
        public static IComparer<ITextStatisticsElement> Natural
        {
            // Each read builds a new comparer, and the order follows CompareTo of Key.
            get { return new TextStatisticsElementComparer((lhs, rhs) => lhs.Key.CompareTo(rhs.Key)); }
        }
    }
}
