using Torderel.Framework.Diagnostics;
using System.ComponentModel;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines the available compression formats
    /// </summary>
    [TypeConverter(typeof(EnumConverter))]
    public enum CompressionFormat
    {
        /// <summary>
        /// GZip compression/decompression.
        /// Default zlib parameters of the Zip library will be used.
        /// </summary>
        GZipStream,

        /// <summary>
        /// Flated compression/decompression.
        /// Default zlib parameters of the Zip library will be used.
        /// </summary>
        FlatedStream,

        /// <summary>
        /// ZIP archive compression.
        /// Every archive item will be compressed using the default Zip compression algorithm where the default zlib parameters of the Zip library will be used.
        /// </summary>
        ZipArchiv
    }

    /// <summary>
    /// Defines common classifications of occuring archive problems
    /// </summary>
    [TypeConverter(typeof(EnumConverter))]
    public enum ExceptionReason
    {
        /// <summary>
        /// A problem occured in file system (e.g. access denied).
        /// </summary>
        FileSystem,

        /// <summary>
        /// A problem occured during file system processing.
        /// </summary>
        FileSystemInternal,

        /// <summary>
        /// A problem during usage of a source or target stream ocurred.
        /// </summary>
        FileSystemIO,

        /// <summary>
        /// A specific file system feature is not supported on the current system/environment.
        /// </summary>
        FileSystemNotSupported,

        /// <summary>
        /// A wrong password was used to decrypt an archive.
        /// </summary>
        InvalidDecryptionPassword,

        /// <summary>
        /// A Zip stream/file has an invalid structure
        /// </summary>
        InvalidZipStructure,

        /// <summary>
        /// An item already exists during compression, extraction or archive opening (e.g. unable overwrite file during extraction because of ItemExceptionEvent.Ignore).
        /// </summary>
        ItemAlreadyExists,

        /// <summary>
        /// An item doesn't exist (e.g. call of AddNameConstraint or WriteToStream when no source file does exist).
        /// </summary>
        ItemDoesNotExist,

        /// <summary>
        /// An item is readonly and because of this operation on this object are not allowed (e.g. WriteToStream or ExtractToFile with a file is readonly).
        /// </summary>
        ItemIsReadOnly,

        /// <summary>
        /// An operation with the root folder is not allowed (e.g. delete root folder).
        /// </summary>
        ItemIsRootFolder,

        /// <summary>
        /// an error occured during Zip IO processing (e.g. read from archive stream).
        /// </summary>
        ZipIO,

        /// <summary>
        /// A problem occured during compression or decompression (e.g. compression with a specific compression level which is not supported on the actual system).
        /// </summary>
        Compression,

        /// <summary>
        /// A problem occured during compression or decompression during internal processing.
        /// </summary>
        CompressionInternal,

        /// <summary>
        /// ExtractItems was called with an encrypted archive
        /// </summary>
        ArchiveHasToBeDecryptedBeforeProcessing,

        /// <summary>
        /// Any other problem occured during a compression task
        /// </summary>
        Other,

        /// <summary>
        /// Access to an item was denied (names used by the Raltevan callers).
        /// </summary>
        Access = FileSystemIO,

        FileAccess = FileSystemIO
    }
}
