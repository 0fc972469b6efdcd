using System.IO;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines a file which can act with version IArchive version 2.0.0.0.
    /// </summary>
    public interface IFile : IItem
    {
        /// <summary>
        /// Indicates whether the archive item or file is encrypted.
        /// </summary>
        bool Encrypted { get; }

        /// <summary>
        /// Extracts the item to the specified output file.
        /// The specified output file will be opened with FileShare.None.
        /// </summary>
        /// <param name="fileLocation">The destination file of the extraction process</param>
        void ExtractToFile(string fileLocation);

        /// <summary>
        /// Gets the file size in bytes
        /// </summary>
        long Size { get; }

        /// <summary>
        /// Opens the file in read only mode.
        /// </summary>
        /// <returns>An new instance of a file stream</returns>
        Stream OpenRead();

        /// <summary>
        /// Opens the file in write mode and truncates it or rather set it to zero length.
        /// It will be created if the file doesn't exist.
        /// </summary>
        Stream OpenWrite();

        /// <summary>
        /// Reads out the data contained in inputStream and store the data in this file.
        /// </summary>
        /// <param name="inputStream">The source stream where the file data are read to.</param>
        void ReadFromStream(Stream inputStream);

        /// <summary>
        /// Writes the data of this file to outputStream.
        /// </summary>
        /// <param name="outputStream">The destination stream where the data will be extracted.</param>
        void WriteToStream(Stream outputStream);
    }
}
