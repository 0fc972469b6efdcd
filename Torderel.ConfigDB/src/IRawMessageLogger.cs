namespace Torderel.ConfigDB
{
    /// <summary>
    /// Takes a message that is already fully formatted. LogText exposes what has been logged.
    /// </summary>
    internal interface IRawMessageLogger
    {
        void LogMessageRaw(string fullmessage);
        string LogText { get; }
    }
}
