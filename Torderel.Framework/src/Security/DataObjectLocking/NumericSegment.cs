using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security.DataObjectLocking
{
    /// <summary>
    /// This data segment implements a numeric from-to range. NUKO supports only block
    /// ranges where all described data is stored. A range from 123 to 456 does not include
    /// 122 or 457 or any other cyphering characters in between 123 and 456. This from-to
    /// range describes type T4 as documented in the accessmanagement_ws_idd_6.5.0_v0.45 document.
    /// </summary>
    [Serializable]
    public sealed class NumericSegment : IComparableSegment
    {
        private string from;
        private string to;

        /// <summary>
        /// Provides access to the from-data value of the numeric range.
        /// </summary>
        public string From
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
            }
        }

        /// <summary>
        /// Provides access to the to-data value value of the numeric range.
        /// </summary>
        public string To
        {
            get
            {
                return to;
            }
            set
            {
                to = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:NumericSegment"/> class.
        /// </summary>
        /// <param name="from">The from value.</param>
        /// <param name="to">The to value.</param>
        public NumericSegment(string from, string to)
        {
            this.from = from;
            this.to = to;
        }

        /// <summary>
        /// Determines whether the argument <paramref name="data"/> will be contained
        /// within the authorization data as stored here.
        /// </summary>
        /// <param name="data">The data to compare with the permissions stored here.</param>
        /// <returns><code>True</code> if the argument has been found, <code>false</code> if it has not been found.</returns>
        bool IComparableSegment.Contains(IComparableSegment data)
        {
            // A segment that is not a NumericSegment throws InvalidCastException.
            NumericSegment cdata = (NumericSegment)data;
            //Check lower border
            if ("*".Equals(from))
            {
                return true;
            }

            // The comparison is culture-sensitive string ordering, not numeric ordering, so it is
            // correct only for values padded to equal length. For example, "9" sorts after "10".
            int compareResult = from.CompareTo(cdata.From);
            if (compareResult <= 0)
            {
                if ("*".Equals(to))
                {
                    return true;
                }
                // Reached only when from <= cdata.From; when from > cdata.From, compareResult
                // stays positive and the method returns false.
                compareResult = to.CompareTo(cdata.To);
                if (compareResult >= 0)
                {
                    // An upper border at or above the requested one is normalised to 0, so a
                    // result of 0 means both borders are contained.
                    compareResult = 0;
                }
            }

            return compareResult == 0;
        }
    }
}
