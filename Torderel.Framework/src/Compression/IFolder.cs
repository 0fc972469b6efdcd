using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines a folder which can act with version IArchive version 2.0.0.0.
    /// </summary>
    [OfferedInterface(MinimumInterfaceVersion = "2.0.0.0")]
    public interface IFolder : IItem
    {
        /// <summary>
        /// Gets all children of the folder as ICollection&lt;IItem();
        /// </summary>
        [NotNull]
        ICollection<IItem> Children { get; }

        /// <summary>
        /// Gets all children including sub folder children of the folder as ICollection&lt;IItem&gt;
        /// </summary>
        [NotNull]
        ICollection<IItem> AllChildren { get; }

        /// <summary>
        /// Gets all direct file children of this folder as ICollection&lt;IFile&gt;();
        /// </summary>
        [NotNull]
        ICollection<IFile> Files { get; }

        /// <summary>
        /// Gets all folders contained in this folder (first level sub folders) as ICollection&lt;IFolder&gt;();
        /// </summary>
        [NotNull]
        ICollection<IFolder> Folders { get; }

        /// <summary>
        /// Gets all files which are contained in this folder as well as all files from all subfolders as ICollection&lt;IFile&gt;().
        /// </summary>
        [NotNull]
        ICollection<IFile> AllFiles { get; }

        /// <summary>
        /// Gets all folders which are contained in this folder as well as all subfolders as ICollection&lt;IFolder&gt;().
        /// </summary>
        [NotNull]
        ICollection<IFolder> AllFolders { get; }

        /// <summary>
        /// Compresses an item including all its sub folders and sub files to the archive.
        /// Every changed or new item will be compressed.
        /// Unchanged items of the archive will be adopted without uncompressing and compressing.
        /// </summary>
        /// <param name="itemLocation">The source location of the item to compress in the file system</param>
        void CompressItem(string itemLocation);

        /// <summary>
        /// Compresses an item including all its sub folders and sub files to the archive.
        /// Every changed or new item will be compressed.
        /// Unchanged items of the archive will be adopted without uncompressing and compressing.
        /// The compression behavior can be changed with an event handler and a filter.
        /// </summary>
        /// <param name="itemLocation">The source location of the item to compress</param>
        /// <param name="eventHandler">The option to handle several Compression event</param>
        /// <param name="filter">The specified item will only be extracted to the archive if it's matched by this filter</param>
        void CompressItem(string itemLocation, IArchiveEvents eventHandler, IFilter filter);

        /// <summary>
        /// Compresses the contents of a folder including all its sub folders and sub files to the archive.
        /// Every changed or new item will be compressed.
        /// Unchanged items of the archive will be adopted without uncompressing and compressing.
        /// </summary>
        /// <param name="folderLocation">The source location of the source folder files in the file system</param>
        void CompressContent(string folderLocation);

        /// <summary>
        /// Compresses the contents of a folder including all its sub folders and sub files to the archive.
        /// Every changed or new item will be compressed.
        /// Unchanged items of the archive will be adopted without uncompressing and compressing.
        /// The compression behavior can be changed with an event handler and a filter.
        /// </summary>
        /// <param name="folderLocation">The source location of the source folder of the files in the file system</param>
        /// <param name="eventHandler">The option to handle multiple Compression events</param>
        /// <param name="filter">Sub folder or Items of the folder to compress will only be extracted to the archive if its matched by this filter</param>
        void CompressContent(string folderLocation, IArchiveEvents eventHandler, IFilter filter);

        /// <summary>
        /// Extracts all contents of this archive folder to the specified destination folder.
        /// All existing files will be overwritten.
        /// Missing destination directories will be created without notification.
        /// </summary>
        /// <param name="folderLocation">The destination folder of the extraction process.</param>
        void ExtractContentsTo(string folderLocation);

        /// <summary>
        /// Extracts all contents of this archive folder to the specified destination folder using the specified event handler to customize and track progress.
        /// Missing destination directories will be created without notification.
        /// </summary>
        /// <param name="folderLocation">The destination folder of the extraction process.</param>
        /// <param name="eventHandler">The specified item to extract. Empty item name symbolizes the root folder.</param>
        /// <param name="filter">The specified item will only be extracted to the archive if its matched by this filter</param>
        void ExtractContentsTo(string folderLocation, IArchiveEvents eventHandler, IFilter filter);

        /// <summary>
        /// Gets the file with the specified name. If the file doesn't exist an ArchiveException is thrown with reason ‚ItemDoesNotExist‘.
        /// </summary>
        /// <param name="fileName">The name of the child file</param>
        /// <returns>A new instance of IFile.</returns>
        [NotNull]
        IFile GetFile(string fileName);

        /// <summary>
        /// Gets the subfolder with the specified name. If the folder doesn't exist an ArchiveException is thrown with reason ‚ItemDoesNotExist‘.
        /// </summary>
        /// <param name="folderName">The name of the child folder</param>
        /// <returns>A new instance of IFolder.</returns>
        IFolder GetFolder(string folderName);

        /// <summary>
        /// Creates a new file with the specified name. If the file already exists an ArgumentException is thrown with reason ItemAlreadyExists.
        /// </summary>
        /// <param name="fileName">The file name to be created</param>
        /// <returns>A new instance of IFile.</returns>
        IFile CreateFile(string fileName);

        /// <summary>
        /// Creates a new sub folder with the specified name. If the folder already exists an ArgumentException is thrown with reason ItemAlreadyExists.
        /// </summary>
        /// <param name="folderName">The folder name to be created</param>
        /// <returns>A new instance of IFolder.</returns>
        IFolder CreateFolder(string folderName);
    }
}
