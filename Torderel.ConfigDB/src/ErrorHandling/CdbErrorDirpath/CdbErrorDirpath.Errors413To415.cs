using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath
{
    /// <summary>
    /// Error "413" (Dir Path Unknown Or Not Convertable); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDirPathUnknownOrNotConvertable : ConfigDBErrorBase
    {
        public CdbErrorDirPathUnknownOrNotConvertable(object sender, params object[] details)
            : base(sender, "413", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "414" (Dir Path Create Failed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDirPathCreateFailed : ConfigDBErrorBase
    {
        public CdbErrorDirPathCreateFailed(object sender, params object[] details)
            : base(sender, "414", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "415" (Invalid Dnc Path); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidDncPath : ConfigDBErrorBase
    {
        public CdbErrorInvalidDncPath(object sender, params object[] details)
            : base(sender, "415", 0, details)
        {
        }
    }
}
