namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects
{
    /// <summary>
    /// Read, Write and AccessControl are single bits, so rights can be combined by OR; None is
    /// zero.
    /// </summary>
    public enum AccessRight : uint
    {
        None = 0,
        Read = 1,
        Write = 2,
        AccessControl = 4,
        All = Read | Write | AccessControl
    }
}
