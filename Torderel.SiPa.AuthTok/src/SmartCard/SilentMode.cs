namespace Torderel.SiPa.AuthTok.SmartCard;

/// <summary>
/// Whether opening a key may prompt the user (PIN dialog of the provider).
/// </summary>
public enum SilentMode
{
    /// <summary>
    /// No prompt: opening fails where it would need one.
    /// </summary>
    On,

    Off
}
