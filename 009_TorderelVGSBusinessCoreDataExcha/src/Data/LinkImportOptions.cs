namespace Torderel.VGS.BusinessCore.DataExchange.Data
{
    public class LinkImportOptions
    {
        public string TargetFolderPath { get; set; }
        public CopyMode Mode { get; set; }
    }

    public enum CopyMode
    {
        None,
        OnlyNewer,
        All,
    }
}
