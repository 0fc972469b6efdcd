namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Immutable share name and local path pair.
    /// </summary>
    internal class ShareInformation : IShareInformation
    {
        public ShareInformation( string sharename, string path )
        {
            Sharename = sharename;
            Path = path;
        }

        public string Sharename { get; private set; }
        public string Path { get; private set; }
    }
}
