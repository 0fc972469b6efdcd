namespace Torderel.SiPa.Info
{
    public enum Localization : ushort
    {
        de_DE = 0
    }
    public enum TorderelPackageId : uint
    {
        SiPa = 565
    }
    public enum TorderelComponentId : uint
    {
        SiPaSwm = 119,
        Dbsz = 509,
        SiPaTorderelCompact = 525,
        SiPaBasisCompact = 524
    }
    /// <summary>
    /// Values are implicit, counting from Prod = 0, so inserting or reordering members changes
    /// every later stage's number.
    /// </summary>
    public enum DcStage : byte
    {
        Prod,
        Qs,
        Dev,
        Pp,
        Lab
    }
    /// <summary>
    /// Implicit values too: TorderelPlatform = 0, Compact = 1, CompactVdb = 2.
    /// </summary>
    public enum InstallationType : byte
    {
        TorderelPlatform,
        Compact,
        CompactVdb
    }
}
