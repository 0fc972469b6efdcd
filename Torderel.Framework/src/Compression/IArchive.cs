using System.Collections.Generic;
using System.IO;
using System.Security;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Offers the ability to work with archives to pack, unpack and process existing archives.
    /// </summary>
    public interface IArchive : IFolder
    {
        /// <summary>
        /// Gets or sets an optional comment on the archive (the zlib API will cut comments exceeding 1023 bytes)
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// Extracts all items contained in the archive to the specified output stream.
        /// All disk based destination items will be opened with FileShare.None.
        /// Use the ExtractToFile method to choose specific file share modes.
        /// </summary>
        /// <param name="outputStream">The output stream to process the items in the archive.</param>
        void ExtractTo(Stream outputStream);

        /// <summary>
        /// Sets the password for all archive items.
        /// The password is applied after CompressToFile call.
        /// All new archives will be encrypted after call of this function.
        /// An existing archive will be encrypted when rebuilding the archive
        /// </summary>
        /// <param name="password">A plain text password used to encrypt the archive items.</param>
        void SetEncryptionPassword(SecureString password);

        /// <summary>
        /// Compresses all specified files to the archive using the default event handler. 
        /// Every changed or new item will be compressed.
        /// Unchanged items of the archive will be adopted without uncompressing and compressing.
        /// </summary>
        /// <param name="items">An ICollection containing the names of all items to add</param>
        /// <param name="sourceFolder">The base folder where relative item names are rooted</param>
        void CompressItems(ICollection<string> items, string sourceFolder);

        /// <summary>
        /// Compresses all specified files to the archive using the specified event handler 
        /// to customize and track progress. 
        /// Every changed or new item will be compressed.
        /// Unchanged items of the archive will be adopted without uncompressing and compressing.
        /// </summary>
        /// <param name="items">An ICollection containing the names of all items to add</param>
        /// <param name="sourceFolder">The base folder where relative item names are rooted</param>
        /// <param name="eventHandler">The archive event handler</param>
        void CompressItems(ICollection<string> items, string sourceFolder, IArchiveEvents eventHandler);

        /// <summary>
        /// Extracts all specified archive files to the specified destination folder. 
        /// All existing files will be overwritten.
        /// Missing destination directories will be created without notification.
        /// </summary>
        /// <param name="items">An ICollection containing the names of all items to extract. Empty name symbolizes the root folder.</param>
        /// <param name="destinationFolder">The destination folder where the items will be extracted</param>
        void ExtractItems(ICollection<string> items, string destinationFolder);

        /// <summary>
        /// Extracts all specified archive files to the specified destination folder using
        /// the specified event handler to customize and track progress.
        /// Missing destination directories will be created without notification.
        /// </summary>
        /// <param name="items">An ICollection containing the names of all items to extract. Empty name symbolizes the root folder.</param>
        /// <param name="destinationFolder">The destination folder where the items will be extracted</param>
        /// <param name="eventHandler">The archive event handler</param>
        void ExtractItems(ICollection<string> items, string destinationFolder, IArchiveEvents eventHandler);

        /// <summary>
        /// Disables the encryption
        /// </summary>
        void DisableEncryption();

        /// <summary>
        /// Sets the decryption password
        /// </summary>
        /// <param name="password">The password used to decrypt the archive.</param>
        void SetDecryptionPassword(SecureString password);
    }
}
