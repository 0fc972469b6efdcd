using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using System.Runtime.Serialization;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines the specific Exception for all archive related errors
    /// </summary>
    public interface IArchiveException : IFrameworkException, ISerializable, IKeyedObject
    {
        /// <summary>
        /// Gets the reason of the exception
        /// </summary>
        ExceptionReason Reason { get; }

        /// <summary>
        /// Gets the current item which caused the ArchiveException.
        /// Current item will be null if the reason is not an item specific problem.
        /// </summary>
        IItem CurrentItem { get; }
    }
}
