namespace Torderel.Models
{
    /// <summary>
    /// All fields default to empty strings, so a message missing a field leaves it empty rather
    /// than null.
    /// </summary>
    public class NamedPipeServerMessage
    {
        public string Command { get; set; } = "";
        public string CallId { get; set; } = "";
        public string Note { get; set; } = "";
        public string TorderelRecognitionId { get; set; } = "";
        public string TorderelDatasource { get; set; } = "";
    }
}
