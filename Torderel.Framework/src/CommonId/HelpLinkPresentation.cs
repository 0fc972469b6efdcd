namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for HelpLinkPresentation
    /// </summary>
    public static class HelpLinkPresentation
    {
        /// <summary>
        /// ActiveControl
        /// </summary>
        public const string ActiveControl = "HelpLinkPresentation.ActiveControl";

        /// <summary>
        /// ActiveWindow
        /// </summary>
        public const string ActiveWindow = "HelpLinkPresentation.ActiveWindow";

        /// <summary>
        /// Info
        /// </summary>
        public const string Info = "HelpLinkPresentation.Info";

        /// <summary>
        /// InformationDatabase
        /// </summary>
        public const string InformationDatabase = "HelpLinkPresentation.InformationDatabase";

        /// <summary>
        /// Lexinform
        /// </summary>
        public const string Lexinform = "HelpLinkPresentation.Lexinform";

        /// <summary>
        /// News
        /// </summary>
        public const string News = "HelpLinkPresentation.News";

        /// <summary>
        /// OldNew
        /// </summary>
        public const string OldNew = "HelpLinkPresentation.OldNew";

        /// <summary>
        /// Sample
        /// </summary>
        public const string Sample = "HelpLinkPresentation.Sample";

        /// <summary>
        /// Service
        /// </summary>
        public const string Service = "HelpLinkPresentation.Service";

        /// <summary>
        /// ServiceTan
        /// </summary>
        public const string ServiceTan = "HelpLinkPresentation.ServiceTan";

        /// <summary>
        /// Tip
        /// </summary>
        public const string Tip = "HelpLinkPresentation.Tip";

        /// <summary>
        /// Tutorial
        /// </summary>
        public const string Tutorial = "HelpLinkPresentation.Tutorial";
    }
}
