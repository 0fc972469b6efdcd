namespace Torderel.SiPa.AuthTok.SmartCard.Contract;

/// <summary>
/// State of the card in the reader as the SiPa host reports it.
/// </summary>
public enum SmartCardState
{
    StateUnknown = 0,
    Inserted,
    Removed,
    Changed,

    /// <summary>
    /// The SiPa host announced that it ends.
    /// </summary>
    Terminated
}
