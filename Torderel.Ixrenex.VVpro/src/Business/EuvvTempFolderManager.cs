namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.IO;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.VVpro.Interface.TempFolderManager;

    /// <summary>
    /// The program's temporary folders: each one a new folder below the VVpro folder of the
    /// system's temporary path ("VVpro/Temp/&lt;guid&gt;"), deleted one by one or all together; the
    /// main folder of a client (component, client number, year) is "VVpro/&lt;component&gt;_&lt;client&gt;_&lt;year&gt;".
    /// </summary>
    [Service(typeof(IEuvvTempFolderManager))]
    public class EuvvTempFolderManager : IEuvvTempFolderManager
    {
        private static string Root => Path.Combine(Path.GetTempPath(), "VVpro");

        public IEuvvTempFolder CreateTempFolder()
        {
            var folder = new TorderelManager.ClientTempFolder(Path.Combine(Root, "Temp", Guid.NewGuid().ToString("N")));
            folder.GetPath();
            return folder;
        }

        public bool DeleteTempFolder(IEuvvTempFolder tempFolderToDelete) => Delete(tempFolderToDelete?.GetPath());

        public bool DeleteAllTempFolders() => Delete(Path.Combine(Root, "Temp"));

        public bool DeleteEuvvMainTempFolder(string componentId, string centralClientNumber, string year) => Delete(Path.Combine(Root, componentId + "_" + centralClientNumber + "_" + year));

        private static bool Delete(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }

                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
