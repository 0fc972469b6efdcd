namespace Torderel.ConfigDB
{
    /// <summary>Objects that cache values read from the configuration database.</summary>
    public interface IConfigCacheControl
    {
        void ClearCache();
    }

    /// <summary>Service of the application that hands out the configuration database.</summary>
    public interface IConfigDBManager
    {
        IConfigDB ConfigDB { get; }
    }
}
