using System;
using System.IO;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Class which allows the reading of archives in streams
    /// </summary>
    public interface IArchiveReader : IDisposable
    {
        /// <summary>
        /// Reads the next item of the archive
        /// </summary>
        /// <returns>The next item of the archive or null if there is no further item</returns>
        [CanBeNull]
        IArchiveReaderItem ReadNextItem();
    }

    /// <summary>
    /// Container class holding file and folder information for an element in a archive stream
    /// </summary>
    public interface IArchiveReaderItem
    {
        /// <summary>
        /// Gets the name of the item
        /// </summary>
        [CanBeNull]
        string FileName { get; }

        /// <summary>
        /// Indicates whether the item is a folder
        /// </summary>
        bool IsFolder { get; }

        /// <summary>
        /// Gets the stream of the item. If the item is a directory the result is null
        /// </summary>
        /// <returns>
        /// A stream holding the information of the item or null if the item is a folder
        /// </returns>
        [CanBeNull]
        System.IO.Stream GetStream();
    }
}
