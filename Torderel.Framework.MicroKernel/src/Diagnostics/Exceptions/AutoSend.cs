namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Values are plain upper-case strings, so any code comparing a configured setting against them
    /// must match case exactly unless it compares case-insensitively.
    /// </summary>
    public static class AutoSend
    {
        public const string PilotOnly = "PILOT";
        public const string Always = "ALWAYS";
        public const string Never = "NEVER";
    }
}
