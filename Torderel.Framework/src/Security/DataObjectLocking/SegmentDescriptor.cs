using System;

namespace Torderel.Framework.Security.DataObjectLocking
{
    /// <summary>
    /// Represents a segment descriptor.
    /// </summary>
    [Serializable]
    public struct SegmentDescriptor
    {
        /// <summary>
        /// The type of the segment.
        /// </summary>
        private SegmentType type;

        /// <summary>
        /// The length of the segment.
        /// </summary>
        private int length;

        /// <summary>
        /// Gets or sets the length of the segment.
        /// </summary>
        /// <value>The length of the segment.</value>
        public int Length
        {
            get
            {
                return this.length;
            }
            set
            {
                // No range check is made; zero or negative lengths are stored as given.
                this.length = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the segment.
        /// </summary>
        /// <value>The type of the segment.</value>
        public SegmentType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentDescriptor"/> struct.
        /// </summary>
        /// <param name="type">The type of the segment.</param>
        /// <param name="length">The length of the segment.</param>
        public SegmentDescriptor(SegmentType type, int length)
        {
            this.type = type;
            this.length = length;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A null argument or a boxed value of any other type fails this test and yields false.
            if (obj is SegmentDescriptor)
            {
                SegmentDescriptor segmentDescriptor = (SegmentDescriptor)obj;
                // Both kind and length must match; the same kind with lengths 4 and 8 gives two
                // different descriptors.
                return this.type.Equals(segmentDescriptor.type) && this.length.Equals(segmentDescriptor.length);
            }
            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="System.Object"/>.</returns>
        public override int GetHashCode()
        {
            // ValueType hashing derives the code from the field values, so two descriptors that
            // Equals calls equal also produce the same hash, which keeps them usable as dictionary
            // keys.
            return base.GetHashCode();
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="operand">The first descriptor.</param>
        /// <param name="operand2">The second descriptor.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(SegmentDescriptor operand, SegmentDescriptor operand2)
        {
            // Both operators go through Equals, so == and != can never disagree with it.
            return operand.Equals(operand2);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="operand">The first descriptor.</param>
        /// <param name="operand2">The second descriptor.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(SegmentDescriptor operand, SegmentDescriptor operand2)
        {
            return !operand.Equals(operand2);
        }
    }
}
