using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// List sorting helper.
    /// </summary>
    sealed class UserInfoElementComparer : IComparer<IUserInfo>
    {
        #region IComparer<IUserInfo> Members

        public int Compare(IUserInfo x, IUserInfo y)
        {
            return (compare(x, y));
        }

        #endregion

        private UserInfoElementComparer(UserInfoElementCompareDelegate del)
        {
            this.compare = del;
        }

        readonly UserInfoElementCompareDelegate compare;

        #region API

        public static IComparer<IUserInfo> Natural
        {
            get
            {
                // Orders users by UserId only. A null element throws when UserId is read.
                return new UserInfoElementComparer((lhs, rhs) => lhs.UserId.CompareTo(rhs.UserId));
            }
        }

        public static IComparer<IUserInfo> Ascending<T>(Func<IUserInfo, T> projection)
            where T : class, IComparable
        {
            return new UserInfoElementComparer((lhs, rhs) =>
            {
                // Null users sort first, two nulls compare equal, and the projection is applied
                // only to non-null users.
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
                // A null projected value sorts first. When both are null, UserId decides the order
                // so it stays deterministic.
                if (l == null)
                {
                    if (r != null)
                        return -1;
                    else
                        return lhs.UserId.CompareTo(rhs.UserId); // conflict resolution
                }
                else if (r == null)
                    return 1;

                int ret = l.CompareTo(r);
                if (ret != 0)
                    return ret;

                // Equal projected values are ordered by UserId.
                return lhs.UserId.CompareTo(rhs.UserId);  // conflict resolution
            });
        }

        public static IComparer<IUserInfo> Descending<T>(Func<IUserInfo, T> projection)
            where T : class, IComparable
        {
            return new UserInfoElementComparer((lhs, rhs) =>
            {

                // This mirrors Ascending with reversed signs: null users and null projected values
                // go last.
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
                        return -1 * lhs.UserId.CompareTo(rhs.UserId); // conflict resolution
                }
                else if (r == null)
                    return -1;

                int ret = -1 * l.CompareTo(r);
                if (ret != 0)
                    return ret;

                // The UserId tie-break is reversed too, so the whole order is an exact inversion
                // of Ascending.
                return -1 * lhs.UserId.CompareTo(rhs.UserId);  // conflict resolution
            });
        }

        #endregion
    }
}
