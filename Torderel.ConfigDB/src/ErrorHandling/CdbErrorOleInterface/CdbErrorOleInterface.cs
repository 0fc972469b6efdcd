using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorOleInterface
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorAtlSafearrayPtr : ConfigDBErrorBase
    {
        /// <summary>
        /// Forwards message code 710 and 0 with no further details, so the message for this code
        /// cannot name the object involved.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorAtlSafearrayPtr(object sender)
            : base(sender, "710", 0)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorErrorInInterfaceCall : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 712 with no details. The caller's sender is the only context passed on.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorErrorInInterfaceCall(object sender)
            : base(sender, "712", 0)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    class CdbErrorCommentInInterface : ConfigDBErrorBase
    {
        /// <summary>
        /// Code 713. Like the two above, it passes no detail arguments to the base.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorCommentInInterface(object sender)
            : base(sender, "713", 0)
        {
        }
    }
}
