// ReSharper disable once CheckNamespace

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorNetwork
{
    using System.Diagnostics.CodeAnalysis;


    /// <summary>
    /// Each class here fixes one error number in its constructor, so callers never pass a number
    /// themselves. The number is passed as a string, so its format follows whatever the base class
    /// expects.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvBadResType : ConfigDBErrorBase
    {
        /// <summary>
        /// Only the sender is passed, so no detail text reaches the message for this error.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorConvBadResType(object sender)
            : base(sender, "1006")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvInvalidIndex : ConfigDBErrorBase
    {
        /// <summary>
        /// Number 1009 belongs to this type alone, and reusing it elsewhere would make two failures
        /// indistinguishable by number.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorConvInvalidIndex(object sender)
            : base(sender, "1009")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvFffNoHandle : ConfigDBErrorBase
    {
        /// <summary>
        /// Like the other conversion errors here, this carries no detail and depends entirely on
        /// the fixed number 1010.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorConvFffNoHandle(object sender)
            : base(sender, "1010")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvPathTooLong : ConfigDBErrorBase
    {
        /// <summary>
        /// The path itself is not passed, so the message cannot show which path was too long.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorConvPathTooLong(object sender)
            : base(sender, "1011")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvBadValue : ConfigDBErrorBase
    {
        /// <summary>
        /// The rejected value is not passed, so callers that want it shown have to add it somewhere
        /// else.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorConvBadValue(object sender)
            : base(sender, "1013")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorConvErrorVolumeList : ConfigDBErrorBase
    {
        /// <summary>
        /// The numbers in this file are not consecutive (1006, 1009 to 1011, 1013, 1014), so a new
        /// type should not assume the next free number is the last one plus one.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorConvErrorVolumeList(object sender)
            : base(sender, "1014")
        {
        }
    }

} // namespace ConfigDB
