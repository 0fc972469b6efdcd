using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2
{
    /// <summary>
    /// Error "3204" (No Plug In Found); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoPlugInFound : ConfigDBErrorBase
    {
        public CdbErrorNoPlugInFound(object sender, params object[] details)
            : base(sender, "3204", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3205" (Plug In Name Not Unique); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorPlugInNameNotUnique : ConfigDBErrorBase
    {
        public CdbErrorPlugInNameNotUnique(object sender, params object[] details)
            : base(sender, "3205", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3206" (Role Not Allowed In Context); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRoleNotAllowedInContext : ConfigDBErrorBase
    {
        public CdbErrorRoleNotAllowedInContext(object sender, params object[] details)
            : base(sender, "3206", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "3207" (Role Publish Error); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorRolePublishError : ConfigDBErrorBase
    {
        public CdbErrorRolePublishError(object sender, params object[] details)
            : base(sender, "3207", 0, details)
        {
        }
    }
}
