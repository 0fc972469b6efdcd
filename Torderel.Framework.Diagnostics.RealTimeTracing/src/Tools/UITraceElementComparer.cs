using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// List sorting helper.
    /// </summary>
    public sealed class UITraceElementComparer : IComparer<IUITraceElement>, IEqualityComparer<IUITraceElement>
    {
        #region IComparer<IUITraceElement> Members

        public int Compare(IUITraceElement x, IUITraceElement y)
        {
            return compare(x, y);
        }

        #endregion

        #region IEqualityComparer<IUITraceElement> Members

        public bool Equals(IUITraceElement x, IUITraceElement y)
        {
            // Equality reuses the sort delegate, so two elements are equal whenever their sort key
            // and tie-break both match. With the Position-based comparers, this means equal
            // Position.
            return compare(x, y) == 0;
        }

        /// <summary>
        /// The hash uses Position only. This stays consistent with Equals for Default, because
        /// equal Position implies an equal hash.
        /// </summary>
        public int GetHashCode(IUITraceElement obj)
        {
            return obj != null ? obj.Position : 0;
        }

        #endregion

        /// <summary>
        /// Private Constructor used to refer to delegate
        /// </summary>
        private UITraceElementComparer(UITraceElementCompareDelegate del)
        {
            this.compare = del;
        }

        readonly UITraceElementCompareDelegate compare;

        #region API

        /// <summary>
        /// Default sorts by position to perform set operations
        /// </summary>
        /// <remarks>This type should be well behaved for this purpose!</remarks>
        public static IEqualityComparer<IUITraceElement> Default
        {
            get
            {
                // Equality is by Position, so set operations such as Union or Except treat
                // elements that share a Position as duplicates.
                return new UITraceElementComparer((lhs, rhs) => lhs.Position.CompareTo(rhs.Position));
            }
        }

        /// <summary>
        /// Natural comparer sorts by position.
        /// </summary>
        public static IComparer<IUITraceElement> Natural
        {
            get
            {
                // This is the same ordering as Default, but exposed as IComparer for sorting.
                return new UITraceElementComparer((lhs, rhs) => lhs.Position.CompareTo(rhs.Position));
            }
        }

        public static IComparer<IUITraceElement> OperationAscending(OPCodeScope scope)
        {
            return new UITraceElementComparer((lhs, rhs) =>
            {
                // The Operation is wrapped with the given scope, so the comparison follows
                // OPCodeFilter ordering rather than the raw Operation value.
                OPCodeFilter l = new OPCodeFilter(lhs.Operation, scope), r = new OPCodeFilter(rhs.Operation, scope);
                int ret = l.CompareTo(r);
                if (ret != 0)
                    return ret;

                // Ties are broken by Position, which orders entries with the same operation by
                // their trace order.
                return lhs.Position.CompareTo(rhs.Position); // conflict resolution
            });
        }

        public static IComparer<IUITraceElement> OperationDescending(OPCodeScope scope)
        {
            return new UITraceElementComparer((lhs, rhs) =>
            {
                OPCodeFilter l = new OPCodeFilter(lhs.Operation, scope), r = new OPCodeFilter(rhs.Operation, scope);
                int ret = -1 * l.CompareTo(r);
                if (ret != 0)
                    return ret;

                // The tie-break is also reversed, so equal operations come out in reverse trace
                // order.
                return -1 * lhs.Position.CompareTo(rhs.Position); // conflict resolution
            });
        }

        /// <summary>
        /// Sorts by property data of item type.
        /// </summary>
        public static IComparer<IUITraceElement> Ascending<T>(Func<IUITraceElement, T> projection)
            where T : class, IComparable
        {
            return new UITraceElementComparer((lhs, rhs) =>
            {
                // Unlike the other comparers, there is no element-null check here. A null element
                // is passed directly to the projection.
                T l = projection(lhs), r = projection(rhs);
                if (l == null)
                {
                    if (r != null)
                        return -1;
                    else
                        return lhs.Position.CompareTo(rhs.Position); // conflict resolution
                }
                else if (r == null)
                    return 1;

                int ret = l.CompareTo(r);
                if (ret != 0)
                    return ret;

                return lhs.Position.CompareTo(rhs.Position); // conflict resolution
            });
        }

        /// <summary>
        /// Sorts by property data of item type inverted.
        /// </summary>
        public static IComparer<IUITraceElement> Descending<T>(Func<IUITraceElement, T> projection)
            where T : class, IComparable
        {
            return new UITraceElementComparer((lhs, rhs) =>
            {
                T l = projection(lhs), r = projection(rhs);
                // A null projected value sorts after any non-null value. Two nulls are ordered by
                // descending Position.
                if (l == null)
                {
                    if (r != null)
                        return 1;
                    else
                        return -1 * lhs.Position.CompareTo(rhs.Position); // conflict resolution
                }
                else if (r == null)
                    return -1;

                int ret = -1 * l.CompareTo(r);
                if (ret != 0)
                    return ret;

                return -1 * lhs.Position.CompareTo(rhs.Position); // conflict resolution
            });
        }

        #endregion
    }
}
