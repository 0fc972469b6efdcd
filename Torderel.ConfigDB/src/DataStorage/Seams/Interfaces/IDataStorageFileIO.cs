using System.Collections.ObjectModel;

namespace Torderel.ConfigDB.DataStorage.Seams.Interfaces
{
    public interface IDataStorageFileIO
    {
        /// <summary>
        /// Read only list of the subdirectories of directoryPath.
        /// </summary>
        ReadOnlyCollection<string> GetSubdirectories(string directoryPath);
        bool DirectoryExists(string directoryPath);
    }
}
