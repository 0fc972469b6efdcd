namespace Torderel.Models
{
    /// <summary>
    /// Every value is kept as a string, including Direction and State, so callers must parse them
    /// into Call fields themselves.
    /// </summary>
    public class SignalRMessage
    {
        public string CallId { get; set; } = "";
        public string CalledNumber { get; set; } = "";
        public string CallerNumber { get; set; } = "";
        public string DeviceNumber { get; set; } = "";
        public string Direction { get; set; } = "";
        public string State { get; set; } = "";
    }
}
