// ReSharper disable once CheckNamespace

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorOleInterface
{
    using System.Diagnostics.CodeAnalysis;


    /// <summary>
    /// Numbers 701 to 706 here come from the COM interface layer. 705 is not used by any type in
    /// this file.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorOleUnknownException : ConfigDBErrorBase
    {
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorOleUnknownException(object sender)
            : base(sender, "701")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorOleOutOfMemory : ConfigDBErrorBase
    {
        /// <summary>
        /// This only reports an out-of-memory condition under number 702 and allocates nothing
        /// beyond the error object itself.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorOleOutOfMemory(object sender)
            : base(sender, "702")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorUnknownException : ConfigDBErrorBase
    {
        /// <summary>
        /// 703 is kept apart from 701, so the two kinds of unknown exception stay distinguishable
        /// by number.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorUnknownException(object sender)
            : base(sender, "703")
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorMfcException : ConfigDBErrorBase
    {
        /// <summary>
        /// The native exception text is passed through as detail text, so the message for 704
        /// depends on what the caller supplies. It may be null or empty.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorMfcException(object sender, string fehlertext)
            : base(sender, "704", fehlertext)
        {
        }
    }


    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorAtlSafearrayNull : ConfigDBErrorBase
    {
        /// <summary>
        /// No detail is passed, so the message cannot say which array was null.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public CdbErrorAtlSafearrayNull(object sender)
            : base(sender, "706")
        {
        }
    }
} // namespace ConfigDB
