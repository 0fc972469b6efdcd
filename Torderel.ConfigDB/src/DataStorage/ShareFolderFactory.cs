
namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Hands out one shared ShareFolder instance, created on the first call.
    /// </summary>
    internal class ShareFolderFactory
    {
        private static IShareFolder _shareFolder;

        public static IShareFolder GetShareFolder()
        {
            if( null == _shareFolder )
            {
                _shareFolder = new ShareFolder();
            }
            return _shareFolder;
        }
        private ShareFolderFactory() { }
    }
}
