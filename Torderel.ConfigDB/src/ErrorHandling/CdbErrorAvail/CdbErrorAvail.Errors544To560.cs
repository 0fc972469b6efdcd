using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorAvail
{
    /// <summary>
    /// Error "544" (Avail Dir Entry Not Visible); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorAvailDirEntryNotVisible : ConfigDBErrorBase
    {
        public CdbErrorAvailDirEntryNotVisible(object sender, params object[] details)
            : base(sender, "544", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "545" (Data Path Too Long); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDataPathTooLong : ConfigDBErrorBase
    {
        public CdbErrorDataPathTooLong(object sender, params object[] details)
            : base(sender, "545", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "546" (Description Already In List); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDescriptionAlreadyInList : ConfigDBErrorBase
    {
        public CdbErrorDescriptionAlreadyInList(object sender, params object[] details)
            : base(sender, "546", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "547" (Description Data Path Too Long); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDescriptionDataPathTooLong : ConfigDBErrorBase
    {
        public CdbErrorDescriptionDataPathTooLong(object sender, params object[] details)
            : base(sender, "547", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "548" (Invalid Machine Name); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorInvalidMachineName : ConfigDBErrorBase
    {
        public CdbErrorInvalidMachineName(object sender, params object[] details)
            : base(sender, "548", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "549" (Max Data Path Length Invalid Characters); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorMaxDataPathLengthInvalidCharacters : ConfigDBErrorBase
    {
        public CdbErrorMaxDataPathLengthInvalidCharacters(object sender, params object[] details)
            : base(sender, "549", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "550" (Max Description Invalid Value); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorMaxDescriptionInvalidValue : ConfigDBErrorBase
    {
        public CdbErrorMaxDescriptionInvalidValue(object sender, params object[] details)
            : base(sender, "550", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "551" (Create Failed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorCreateFailed : ConfigDBErrorBase
    {
        public CdbErrorCreateFailed(object sender, params object[] details)
            : base(sender, "551", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "552" (No Ini File Access); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorNoIniFileAccess : ConfigDBErrorBase
    {
        public CdbErrorNoIniFileAccess(object sender, params object[] details)
            : base(sender, "552", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "553" (Path Not Visible); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorPathNotVisible : ConfigDBErrorBase
    {
        public CdbErrorPathNotVisible(object sender, params object[] details)
            : base(sender, "553", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "554" (Write Description Failed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorWriteDescriptionFailed : ConfigDBErrorBase
    {
        public CdbErrorWriteDescriptionFailed(object sender, params object[] details)
            : base(sender, "554", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "555" (Write Dir Entry Failed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorWriteDirEntryFailed : ConfigDBErrorBase
    {
        public CdbErrorWriteDirEntryFailed(object sender, params object[] details)
            : base(sender, "555", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "556" (D B Failure Due To Open Connections); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDBFailureDueToOpenConnections : ConfigDBErrorBase
    {
        public CdbErrorDBFailureDueToOpenConnections(object sender, params object[] details)
            : base(sender, "556", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "557" (Dir Path Not Empty); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorDirPathNotEmpty : ConfigDBErrorBase
    {
        public CdbErrorDirPathNotEmpty(object sender, params object[] details)
            : base(sender, "557", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "558" (Get Dir Path Failed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorGetDirPathFailed : ConfigDBErrorBase
    {
        public CdbErrorGetDirPathFailed(object sender, params object[] details)
            : base(sender, "558", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "559" (Path Already In List); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorPathAlreadyInList : ConfigDBErrorBase
    {
        public CdbErrorPathAlreadyInList(object sender, params object[] details)
            : base(sender, "559", 0, details)
        {
        }
    }

    /// <summary>
    /// Error "560" (Write Comp Info Failed); the details given by the caller fill the placeholders of the text in their order.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorWriteCompInfoFailed : ConfigDBErrorBase
    {
        public CdbErrorWriteCompInfoFailed(object sender, params object[] details)
            : base(sender, "560", 0, details)
        {
        }
    }
}
