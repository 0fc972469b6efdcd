using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// List sorting helper.
    /// </summary>
    public sealed class TechnicalStatisticsElementComparer : IComparer<ITechnicalStatisticsElement>
    {
        public int Compare(ITechnicalStatisticsElement x, ITechnicalStatisticsElement y)
        {
            return (compare(x, y));
        }

        /// <summary>
        /// Private Constructor used to refer to delegate
        /// </summary>
        private TechnicalStatisticsElementComparer(TechnicalStatisticsElementCompareDelegate del)
        {
            this.compare = del;
        }

        readonly TechnicalStatisticsElementCompareDelegate compare;

        #region API

        /// <summary>
        /// Natural comparer sorts by operation.
        /// </summary>
        public static IComparer<ITechnicalStatisticsElement> Natural
        {
            get
            {
                // Each access builds a new comparer instance, so callers can cache the result.
                // There is no null check here, so a null element throws when Operation is read.
                return new TechnicalStatisticsElementComparer((lhs, rhs) => lhs.Operation.CompareTo(rhs.Operation));
            }
        }

        /// <summary>
        /// Sorts by property data of item type.
        /// </summary>
        public static IComparer<ITechnicalStatisticsElement> Ascending<T>(Func<ITechnicalStatisticsElement, T> projection)
            where T : class, IComparable
        {
            // Null elements sort first, and two nulls count as equal. Only after that is the
            // projection applied, so the projection never receives null.
            return new TechnicalStatisticsElementComparer((lhs, rhs) =>
            {
                if (lhs == null)
                {
                    if (rhs != null)
                        return -1;
                    else
                        return 0;
                }
                else if (rhs == null)
                    return 1;

                T l = projection(lhs), r = projection(rhs);
                // A null projected value sorts before any non-null value. Two nulls fall back to
                // Operation, so distinct elements still get a stable order.
                if (l == null)
                {
                    if (r != null)
                        return -1;
                    else
                        return lhs.Operation.CompareTo(rhs.Operation); // conflict resolution
                }
                else if (r == null)
                    return 1;

                int ret = l.CompareTo(r);
                if (ret != 0)
                    return ret;

                // Equal projected values are tie-broken by Operation, which keeps sorting
                // deterministic across runs.
                return lhs.Operation.CompareTo(rhs.Operation); // conflict resolution
            });
        }

        /// <summary>
        /// Sorts by property data of item type inverted.
        /// </summary>
        public static IComparer<ITechnicalStatisticsElement> Descending<T>(Func<ITechnicalStatisticsElement, T> projection)
            where T : class, IComparable
        {
            // This mirrors Ascending with every sign flipped, so null elements and null projected
            // values sort last instead of first.
            return new TechnicalStatisticsElementComparer((lhs, rhs) =>
            {
                if (lhs == null)
                {
                    if (rhs != null)
                        return 1;
                    else
                        return 0;
                }
                else if (rhs == null)
                    return -1;

                T l = projection(lhs), r = projection(rhs);
                if (l == null)
                {
                    if (r != null)
                        return 1;
                    else
                        return -1 * lhs.Operation.CompareTo(rhs.Operation); // conflict resolution
                }
                else if (r == null)
                    return -1;

                // Negating CompareTo reverses the order. This relies on the implementation
                // returning a value other than int.MinValue, since negating int.MinValue overflows
                // back to itself.
                int ret = -1 * l.CompareTo(r);
                if (ret != 0)
                    return ret;

                return -1 * lhs.Operation.CompareTo(rhs.Operation); // conflict resolution
            });
        }

        #endregion
    }
}
