using System.IO;
using System.Collections.ObjectModel;
using System.Security.AccessControl;

namespace Torderel.ConfigDB.BusinessLogic.Seams.Interfaces
{
    /// <remarks>
    /// The interface is deliberately public; it's only used within Config DB assemblies.
    /// Otherwise there would be some strange compiler errors.
    /// </remarks>
    public interface IBusinessLogicFileIO
    {
        /// <summary>
        /// File and directory access goes through this seam. Callers must not touch the file system
        /// directly.
        /// </summary>
        bool FileExists(string filePath);
        void FileDelete(string filePath);
        void CopyFile(string sourceFilePath, string targetFilePath);
        void SetNormalFileAttribute(string filePath);
        void RemoveReadOnlyFileAttribute(string filePath);

        string DirectoryOfFile(string filePath);
        /// <summary>
        /// Returns a MemoryStream, not a FileStream.
        /// </summary>
        MemoryStream NewFileStream(string filePath, FileMode mode);
        StreamWriter NewStreamWriter(string filePath);

        ReadOnlyCollection<string> GetFilesInDirectory(string directoryPath, string filePattern);
        /// <summary>
        /// Only the given directory is searched, unlike GetFilesInDirectory.
        /// </summary>
        ReadOnlyCollection<string> GetTopLevelFilesInDirectory(string directoryPath, string filePattern);

        ReadOnlyCollection<string> GetSubdirectories(string directoryPath);

        void CreateDirectory(string directoryPath);
        /// <summary>
        /// The overload applies the given access control when creating the directory.
        /// </summary>
        void CreateDirectory(string directoryPath, DirectorySecurity dirSecurity);
        void DirectoryDelete(string directoryPath);
        bool DirectoryExists(string directoryPath);

        string GetParentDirectory(string directoryPath);

        /// <summary>
        /// Moves the whole directory tree.
        /// </summary>
        void MoveDirectory(string sourceDirectoryPath, string destinationDirectoryPath);

        bool IsDirectoryEmpty(string directoryPath);
    }
}
