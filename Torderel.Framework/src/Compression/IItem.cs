using System;
using System.IO;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines an item which can act with version IArchive version 2.0.0.0.
    /// </summary>
    public interface IItem
    {
        /// <summary>
        /// Gets or sets the file attributes of the item.
        /// </summary>
        FileAttributes Attributes { get; set; }

        /// <summary>
        /// Gets or sets the creation date and time.
        /// </summary>
        DateTime CreationDateTime { get; set; }

        /// <summary>
        /// Gets whether a item exists or not
        /// </summary>
        bool Exists { get; }

        /// <summary>
        /// Gets the full name of the item in archive
        /// </summary>
        /// <remarks>The full name includes the item name and the name of parent folders.</remarks>
        string FullName { get; }

        /// <summary>
        /// Gets whether the item has file attributes
        /// </summary>
        bool HasAttributes { get; }

        /// <summary>
        /// Gets whether the item has a creation DateTime or not
        /// </summary>
        bool HasCreationDateTime { get; }

        /// <summary>
        /// Gets whether the item has a last access DateTime or not
        /// </summary>
        bool HasLastAccessDateTime { get; }
        
        /// <summary>
        /// Gets whether the item has a last write DateTime or not
        /// </summary>
        bool HasLastWriteDateTime { get; }

        /// <summary>
        /// Gets or sets the date and time the item was last accessed.
        /// </summary>
        DateTime LastAccessDateTime { get; set; }

        /// <summary>
        /// Gets or sets the date and time the item was last written to.
        /// </summary>
        /// <remarks>Compressing an item in the archive requires a LastWriteDateTime inside the archive</remarks>
        DateTime LastWriteDateTime { get; set; }

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        /// <remarks>Don't use the character combination &apos;..&apos; inside an Item name because it's not supported to rename an object to a parent location.</remarks>
        string Name { get; set; }

        /// <summary>
        /// Gets the parent folder of this item. Archive items which are contained direct in the root folder will return a DirectoryEntry object on the parent folder.
        /// </summary>
        IFolder ParentFolder { get; }

        /// <summary>
        /// Gets the root directory of this item. Archive items which are contained direct in the root folder will return themself as root folder.
        /// </summary>
        IFolder RootFolder { get; }

        /// <summary>
        /// Deletes the item from the archive.
        /// </summary>
        void Delete();

        /// <summary>
        /// Extracts the item to the specified folder name.
        /// </summary>
        /// <remarks>Extracting a file always opens the target file with FileShare.None.</remarks>
        /// <param name="folderName">The specified item to extract. Empty item name symbolizes the root folder.</param>
        void ExtractTo(string folderName);

        /// <summary>
        /// Extracts the item to the specified folder name using the specified event handler to customize and track progress.
        /// </summary>
        /// <remarks>Extracting a file always opens the target file with FileShare.None.</remarks>
        /// <param name="folderName">The specified item to extract. Empty item name symbolizes the root folder.</param>
        /// <param name="eventHandler">The option to handle multiple events during extraction</param>
        /// <param name="filter">The specified item will only be extracted to the archive if its matched by this filter</param>
        void ExtractTo(string folderName, IArchiveEvents eventHandler, IFilter filter);
    }
}
