namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for ErrorProvider
    /// </summary>
    public static class ErrorProvider
    {
        /// <summary>
        /// Error
        /// </summary>
        public const string Error = "ErrorProvider.Error";

        /// <summary>
        /// Info
        /// </summary>
        public const string Info = "ErrorProvider.Info";

        /// <summary>
        /// Question
        /// </summary>
        public const string Question = "ErrorProvider.Question";

        /// <summary>
        /// Warning
        /// </summary>
        public const string Warning = "ErrorProvider.Warning";
    }
}
