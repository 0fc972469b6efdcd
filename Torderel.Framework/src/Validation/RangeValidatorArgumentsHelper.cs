#region Using Directives

using System;
using Torderel.Framework.Properties;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Helper for checking the arguments of range validators.
    /// </summary>
    public static class RangeValidatorArgumentsHelper
    {
        /// <summary>
        /// Checks that the bounds and boundary types describe a valid range.
        /// </summary>
        /// <param name="lowerBound">The lower bound.</param>
        /// <param name="lowerBoundaryType">Type of the lower bound.</param>
        /// <param name="upperBound">The upper bound.</param>
        /// <param name="upperBoundaryType">Type of the upper bound.</param>
        public static void ValidateRangeValidator(IComparable lowerBound,
            RangeBoundaryType lowerBoundaryType,
            IComparable upperBound,
            RangeBoundaryType upperBoundaryType)
        {
            // A null bound is accepted only on a side whose boundary type is Ignore.
            if (lowerBoundaryType != RangeBoundaryType.Ignore && lowerBound == null)
            {
                throw new ArgumentNullException("lowerBound");
            }

            if (upperBoundaryType != RangeBoundaryType.Ignore && upperBound == null)
            {
                throw new ArgumentNullException("upperBound");
            }

            // At least one side must take part in the check. A range with both sides ignored would
            // accept everything.
            if (lowerBoundaryType == RangeBoundaryType.Ignore && upperBoundaryType == RangeBoundaryType.Ignore)
            {
                throw new ArgumentException(Resources.ExceptionCannotIgnoreBothBoundariesInRange, "lowerBound");
            }

            // Runtime types must match exactly. An int 1 and a long 10 are rejected even though
            // they compare numerically. The check is skipped when either bound is null.
            if (lowerBound != null && upperBound != null && lowerBound.GetType() != upperBound.GetType())
            {
                throw new ArgumentException(Resources.ExceptionTypeOfBoundsMustMatch, "upperBound");
            }
        }
    }
}
