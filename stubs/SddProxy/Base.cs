// Stand-in for the base helpers of the SDD client plug-in (namespace Torderel.Sdd.Data.ClientPlugIn.Base,
// not part of this source tree): only the members the VVpro code calls.
namespace Torderel.Sdd.Data.ClientPlugIn.Base
{
    /// <summary>
    /// String helpers for messages and traces.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the text, or a single blank where it is null or empty, so a formatted message
        /// shows a gap rather than nothing.
        /// </summary>
        public static string AsWhiteSpaceIfNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value) ? " " : value;
        }
    }
}
