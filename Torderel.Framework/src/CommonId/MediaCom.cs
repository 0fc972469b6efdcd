namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for MediaComService
    /// </summary>
    public static class MediaCom
    {
        /// <summary>
        /// DeleteItem
        /// </summary>
        public const string DeleteItem = "MediaCom.DeleteItem";

        /// <summary>
        /// Dial
        /// </summary>
        public const string Dial = "MediaCom.Dial";

        /// <summary>
        /// GoToUrl
        /// </summary>
        public const string GoToUrl = "MediaCom.GoToUrl";

        /// <summary>
        /// SendEmail
        /// </summary>
        public const string SendEmail = "MediaCom.SendEmail";
    }
}
