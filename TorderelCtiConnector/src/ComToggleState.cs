namespace Torderel
{
    /// <summary>
    /// unknown is the last value, 4.
    /// </summary>
    internal enum ComToggleState
    {
        Connected = 0,
        Disconnected = 1,
        TEL003 = 2,
        TEL009 = 3,
        unknown = 4,
    }
}
