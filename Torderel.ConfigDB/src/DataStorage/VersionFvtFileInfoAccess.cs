/*
 * Wraps one FileInfo for the given version file path and exposes its state and open operations
 * through IVersionFvtFileIOAccess.
 */
namespace Torderel.ConfigDB.DataStorage
{
    using System.IO;

    internal class VersionFvtFileInfoAccess : IVersionFvtFileIOAccess
    {
        /// <summary>
        /// FileInfo caches its state on first query and Refresh is never called, so Exists and
        /// Length may lag behind the disk.
        /// </summary>
        private readonly FileInfo fiFilePathVersionFvt;

        public VersionFvtFileInfoAccess(string filePathVersionFvt)
        {
            fiFilePathVersionFvt = new FileInfo(filePathVersionFvt);
        }

        public bool Exists
        {
            get
            {
                return fiFilePathVersionFvt.Exists;
            }
        }

        public long Length
        {
            get
            {
                return fiFilePathVersionFvt.Length;
            }
        }

        public FileStream OpenForRead()
        {
            // Throws FileNotFoundException when the file is missing; other handles may still read
            // and write.
            return fiFilePathVersionFvt.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public FileStream OpenForWrite()
        {
            // Creates an empty file when none exists; other handles may read but not write.
            return fiFilePathVersionFvt.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
        }

        public bool DirectoryExists
        {
            get
            {
                // Directory is null for a path without a parent, which reports false.
                DirectoryInfo di = fiFilePathVersionFvt.Directory;
                return di != null && di.Exists;
            }
        }

        public DirectoryInfo Directory
        {
            get
            {
                return fiFilePathVersionFvt.Directory;
            }
        }

        public string FullName
        {
            get
            {
                return fiFilePathVersionFvt.FullName;
            }
        }
    }
}
