using System;
using System.Globalization;

namespace Torderel.Framework.Security.DataObjectLocking
{
    /// <summary>
    /// The class <see cref="GlobalClientDescriptor"/> implements the DescriptorString with DataType GlobalClient.
    /// The digits are encoded as the numeric characters '0' to '9'; the length refers to the number
    /// of digits (character '*' = no data exists).
    /// </summary>
    [Serializable]
    public sealed class GlobalClientDescriptor : DescriptorBase
    {
        /// <summary>
        /// Provides access to the lower border of the client range.
        /// </summary>
        public string ClientFrom
        {
            get
            {
                // A GlobalClient descriptor has a single numeric segment, so the client range
                // always lives at index 0.
                var ret = (NumericSegment)this[0];
                return ret.From;
            }
            set
            {
                // The value is validated against the segment rules before it is stored in the
                // shared segment.
                ValidateKeySegment(0, value);
                var val = (NumericSegment)this[0];
                val.From = value;
            }
        }

        /// <summary>
        /// Provides access to the upper border of the client range.
        /// </summary>
        public string ClientTo
        {
            get
            {
                NumericSegment ret = (NumericSegment)this[0];
                return ret.To;
            }
            set
            {
                ValidateKeySegment(0, value);
                var val = (NumericSegment)this[0];
                val.To = value;
            }
        }

        /// <summary>
        /// The data type defines the NUKO type of this descriptor. It determines
        /// which segments are available and in which order they are being used. This
        /// value will be written into the NUKO data header and describes and specifies
        /// the following segments.
        /// </summary>
        public override AuthorizationEntryDataType DataType
        {
            get
            {
                return AuthorizationEntryDataType.GlobalClient;
            }
        }

        /// <summary>
        /// One numeric segment with a length of 5, which matches the five digit formatting used by
        /// the int constructor.
        /// </summary>
        static SegmentDescriptor[] types = new[]
        {
            new SegmentDescriptor(SegmentType.Numeric, 5)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalClientDescriptor"/> class from the given data.
        /// </summary>
        /// <param name="data">The NUKO number data.</param>
        public GlobalClientDescriptor(DescriptorString data)
        {
            Init(types, data);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalClientDescriptor"/> class from the given data.
        /// </summary>
        public GlobalClientDescriptor(string role, string globalClient)
        {
            Init(types, role, new[] { globalClient });
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalClientDescriptor"/> class from the given data.
        /// </summary>
        /// <param name="role">Role what should have the NUKO.</param>
        /// <param name="globalClient">Class with data which should saved in the NUKO.</param>
        public GlobalClientDescriptor(string role, int globalClient)
        {
            // Zero padded to five digits with the invariant culture, so 42 becomes "00042".
            // Numbers with more than five digits are written in full and are not cut.
            Init(types, role, new[] { string.Format(CultureInfo.InvariantCulture, "{0:d5}", globalClient) });
        }
    }
}
