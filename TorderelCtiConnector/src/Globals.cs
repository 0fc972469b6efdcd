namespace Torderel
{
    internal class Globals
    {
        /// <summary>
        /// Used as the message box caption.
        /// </summary>
        public const string CtiSimName = "CloudCTI";
    }
}
