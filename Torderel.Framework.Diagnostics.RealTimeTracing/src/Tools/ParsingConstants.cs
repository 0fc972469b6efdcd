namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    internal static class ParsingConstants
    {
        public const string SEPARATOR = "/";

        /// <summary>
        /// Space and quote must stay invalid, because XmlFormatter splits lines on spaces and
        /// strips quotes.
        /// </summary>
        public static readonly char[] Invalid = " ,.;:*+-'\"\\%\n\t\b$<>(){}[]?!=~&#ß§|@".ToCharArray();
        public static readonly char[] Digits = "0123456789".ToCharArray();
    }
}
