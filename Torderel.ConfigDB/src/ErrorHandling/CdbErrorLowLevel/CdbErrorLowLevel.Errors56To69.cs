using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel
{
    /// <summary>
    /// Error "56" (File Checksum Failure); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorFileChecksumFailure : ConfigDBErrorBase
    {
        public CdbErrorFileChecksumFailure(object sender, params object[] details)
            : base(sender, "56", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "57" (Internal Error); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInternalError : ConfigDBErrorBase
    {
        public CdbErrorInternalError(object sender, params object[] details)
            : base(sender, "57", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "58" (Invalid Argument); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidArgument : ConfigDBErrorBase
    {
        public CdbErrorInvalidArgument(object sender, params object[] details)
            : base(sender, "58", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "59" (Key Not Empty); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorKeyNotEmpty : ConfigDBErrorBase
    {
        public CdbErrorKeyNotEmpty(object sender, params object[] details)
            : base(sender, "59", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "60" (Key Path Empty); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorKeyPathEmpty : ConfigDBErrorBase
    {
        public CdbErrorKeyPathEmpty(object sender, params object[] details)
            : base(sender, "60", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "61" (Src Key Path Not Valid); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorSrcKeyPathNotValid : ConfigDBErrorBase
    {
        public CdbErrorSrcKeyPathNotValid(object sender, params object[] details)
            : base(sender, "61", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "62" (T A Active); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTAActive : ConfigDBErrorBase
    {
        public CdbErrorTAActive(object sender, params object[] details)
            : base(sender, "62", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "63" (Transaction Scope Thread Mismatch); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTransactionScopeThreadMismatch : ConfigDBErrorBase
    {
        public CdbErrorTransactionScopeThreadMismatch(object sender, params object[] details)
            : base(sender, "63", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "64" (Type Mismatch Binary); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTypeMismatchBinary : ConfigDBErrorBase
    {
        public CdbErrorTypeMismatchBinary(object sender, params object[] details)
            : base(sender, "64", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "65" (Type Mismatch Not Supported); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTypeMismatchNotSupported : ConfigDBErrorBase
    {
        public CdbErrorTypeMismatchNotSupported(object sender, params object[] details)
            : base(sender, "65", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "66" (Type Mismatch String); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorTypeMismatchString : ConfigDBErrorBase
    {
        public CdbErrorTypeMismatchString(object sender, params object[] details)
            : base(sender, "66", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "67" (Unknown Entry In Stream); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorUnknownEntryInStream : ConfigDBErrorBase
    {
        public CdbErrorUnknownEntryInStream(object sender, params object[] details)
            : base(sender, "67", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "68" (Value Exists); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorValueExists : ConfigDBErrorBase
    {
        public CdbErrorValueExists(object sender, params object[] details)
            : base(sender, "68", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "69" (Value Invalid); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorValueInvalid : ConfigDBErrorBase
    {
        public CdbErrorValueInvalid(object sender, params object[] details)
            : base(sender, "69", 0, details)
        {
        }
    }
}
