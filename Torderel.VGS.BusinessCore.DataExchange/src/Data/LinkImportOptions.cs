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

    /// <summary>
    /// The copy modes under the names the process update compares with.
    /// </summary>
    public static class LinkImportMode
    {
        public const CopyMode NoChanges = CopyMode.None;
    }
}
