using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Security.DataObjectLocking
{
    /// <summary>
    /// This data segment implements an ANSI string that is compared with one character at a time.
    /// This describes data type T6 as it is documented in the accessmanagement_ws_idd_6.5.0_v0.45 document.
    /// </summary>
    [Serializable]
    public sealed class StringSegment : IComparableSegment
    {
        private string segmentValue;

        /// <summary>
        /// Provides access to the segment value..
        /// </summary>
        public string Value
        {
            get
            {
                return segmentValue;
            }
            set
            {
                segmentValue = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:StringSegment"/> class.
        /// </summary>
        /// <param name="value">The segment value.</param>
        public StringSegment(string value)
        {
            segmentValue = value;
        }

        /// <summary>
        /// Determines whether the argument <paramref name="data"/> will be contained
        /// within the authorization data as stored here.
        /// </summary>
        /// <param name="data">The data to compare with the permissions stored here.</param>
        /// <returns><code>True</code> if the argument has been found, <code>false</code> if it has not been found.</returns>
        bool IComparableSegment.Contains(IComparableSegment data)
        {
            // "*" grants every value; otherwise an exact, case-sensitive ordinal match is
            // required.
            if (segmentValue.Equals("*"))
            {
                return true;
            }

            return segmentValue.Equals(((StringSegment)data).segmentValue);
        }
    }
}
