using System.IO;

namespace Torderel.ConfigDB.DataStorage
{
    public interface IVersionFvtFileIOAccess
    {
        bool Exists { get; }
        long Length { get; }
        bool DirectoryExists { get; }
        DirectoryInfo Directory { get; }
        string FullName { get; }

        /// <summary>
        /// The caller owns the returned FileStream and must dispose it.
        /// </summary>
        FileStream OpenForRead();

        FileStream OpenForWrite();
    }
}
