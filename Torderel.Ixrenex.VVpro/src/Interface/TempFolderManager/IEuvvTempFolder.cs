namespace Torderel.Ixrenex.VVpro.Interface.TempFolderManager
{
    /// <summary>
    /// Object that represents the unique folder where VVpro files can be saved to
    /// </summary>
    public interface IEuvvTempFolder
    {
        /// <summary>
        /// Save a file to a unique folder in the filesystem
        /// </summary>
        /// <param name="fileName">only the filename</param>
        /// <param name="fildeData">byte data(the file as byte array)</param>
        /// <param name="throwExceptionOnFileExists">indicate that an exception should be thrown, when the file is already there.
        /// Otherwise a new file will be created with a counter at the end
        /// </param>
        string WriteFileToTempFolder(string fileName, byte[] fildeData, bool throwExceptionOnFileExists);

        /// <summary>
        /// Same as WriteFileToTempFolder, but takes text that is written as UTF-8; returns the path
        /// written to.
        /// </summary>
        string WriteFileToTempFolderUTF8(string fileName, string utf8Input, bool throwExceptionOnFileExists);
        /// <summary>
        /// Full path of this unique folder, for files that are written to it by other means.
        /// </summary>
        string GetPath();
    }
}
