using System.IO;
using System.Security;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines the specifically service of the Torderel.Framework.Compression namespace which offers complete functionality of compression and encryption.
    /// </summary>
    public interface ICompressionService
    {
        /// <summary>
        /// Opens a new or existing archive at the specified disk location.
        /// If the archive doesn't already exist, it will be created after the call of Write() function.
        /// </summary>
        /// <param name="fileLocation">The file location of the archive</param>
        /// <returns>An new instance of IArchive which is associated with the specified file</returns>
        [NotNull] [Pure] IArchive OpenDiskArchive(string fileLocation);

        /// <summary>
        /// Opens a new or existing archive within a memory stream.
        /// </summary>
        [NotNull] [Pure] IArchive OpenMemoryArchive();

        /// <summary>
        /// Opens a new or existing archive based on the provided stream buffer.
        /// </summary>
        /// <param name="ioStream">The source stream which should be used to create or open an archive</param>
        /// <returns>An new instance of IArchive which is associated with the specified stream</returns>
        [NotNull] [Pure] IArchive OpenStreamArchive(Stream ioStream);

        /// <summary>
        /// Returns a new instance of the default event handler of the Compression library.
        /// The event handler doesn't handle exceptions caused by the file system. They will directly thrown.
        /// </summary>
        /// <returns>A new event handler of the default type IArchiveEvents</returns>
        [NotNull] [Pure] IArchiveEvents CreateEventHandler();

        /// <summary>
        /// Creates a new filter object based on the default filter class used for filtering archive files and folders.
        /// This filter can be used in calls of CompressFolder and ExtractFolder.
        /// </summary>
        /// <returns>A default filtering aid</returns>
        [NotNull] [Pure] IFilter CreateFilter();

        /// <summary>
        /// Gets the compression stream based on the assigned file. The assigned file is based on the call of the function OpenFile.
        /// </summary>
        /// <param name="targetStream">The target stream to be compressed</param>
        /// <returns>A compression stream for the specified target archive</returns>
        [NotNull] [Pure] Stream OpenStream(Stream targetStream);

        /// <summary>
        /// Return a new compression stream data are written to.
        /// Only one function (WriteStream or ReadStream) can be called per ICompressionService instance otherwise an exception will be thrown.
        /// Multiple calls to the same function will use the same instance.
        /// The GZip compression will be used in the stream.
        /// </summary>
        /// <param name="targetStream">The target stream to be compressed</param>
        /// <param name="leaveOpen">The target stream will not be disposed after close of the new compression stream</param>
        /// <returns>A compression stream for the specified target archive</returns>
        [NotNull] [Pure] Stream WriteStream(Stream targetStream, bool leaveOpen);

        /// <summary>
        /// Return a new compression stream data are written to.
        /// Only one function (WriteStream or ReadStream) can be called per ICompressionService instance otherwise an exception will be thrown.
        /// Multiple calls to the same function will use the same instance.
        /// </summary>
        /// <param name="targetStream">The target stream to be compressed</param>
        /// <param name="format">The compression format to be used within the compression</param>
        /// <param name="leaveOpen">The target stream will not be disposed after close of the new compression stream</param>
        /// <returns>A compression stream for the specified target archive</returns>
        [NotNull] [Pure] Stream WriteStream(Stream targetStream, CompressionFormat format, bool leaveOpen);

        /// <summary>
        /// Return a new decompression stream which is processing the compressed data.
        /// Only one function (WriteStream or ReadStream) can be called per ICompressionService instance otherwise an exception will be thrown.
        /// Multiple calls to the same function will use the same instance.
        /// The GZip compression will be used in the stream.
        /// </summary>
        /// <param name="targetStream">The target stream to be compressed</param>
        /// <param name="leaveOpen">The target stream will not be disposed after close of the new compression stream</param>
        /// <returns>A compression stream for the specified target archive</returns>
        [NotNull] [Pure] Stream ReadStream(Stream targetStream, bool leaveOpen);

        /// <summary>
        /// Return a new decompression stream which is processing the compressed data.
        /// Only one function (WriteStream or ReadStream) can be called per ICompressionService instance otherwise an exception will be thrown.
        /// Multiple calls to the same function will use the same instance.
        /// </summary>
        /// <param name="targetStream">The target stream to be compressed</param>
        /// <param name="format">The compression format to be used within the compression</param>
        /// <param name="leaveOpen">The target stream will not be disposed after close of the new compression stream</param>
        /// <returns>A compression stream for the specified target archive</returns>
        [NotNull] [Pure] Stream ReadStream(Stream targetStream, CompressionFormat format, bool leaveOpen);

        /// <summary>
        /// Return a new encrypting compression stream. The used format will be used based on the last call of
        /// WriteStream, ReadStream or if nessesary GZip.
        /// Only one function (WriteStreamSecure or ReadStreamSecure) can be called per ICompressionService instance otherwise an exception will be thrown.
        /// Multiple calls to the same function will use the same instance.
        /// </summary>
        /// <param name="targetStream">The target stream to be encrypted</param>
        /// <param name="password">The password used to generate the encryption key. If the password is to insecure an exception is thrown</param>
        /// <returns>A new CryptoStream</returns>
        [NotNull] [Pure] [ContractAnnotation("password:null => halt")]
        Stream WriteStreamSecure(Stream targetStream, [NotNull] SecureString password);

        /// <summary>
        /// Return a new decrypting compression stream. The used format will be used based on the last call of
        /// WriteStream, ReadStream or if nessesary GZip.
        /// Only one function (WriteStreamSecure or ReadStreamSecure) can be called per ICompressionService instance otherwise an exception will be thrown.
        /// Multiple calls to the same function will use the same instance.
        /// </summary>
        /// <param name="sourceStream">The source stream to be decrypted</param>
        /// <param name="password">The password used to generate the decryption key. If the password is to insecure an exception is thrown</param>
        /// <returns>A new CryptoStream for decryption</returns>
        [NotNull] [Pure] [ContractAnnotation("password:null => halt")]
        Stream ReadStreamSecure(Stream sourceStream, [NotNull] SecureString password);

        /// <summary>
        /// Returns a new archive reader based on the given source stream
        /// </summary>
        /// <param name="sourceStream">The source of the archive reader</param>
        /// <returns>
        /// An archive reader which can be used to read the content of the archive stream.
        /// </returns>
        [NotNull] [Pure] IArchiveReader GetArchiveReaderForStream(Stream sourceStream);
    }
}
