namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Standard framework message answers.    
    /// </summary>
    public static class MessageAnswers
    {
        /// <summary>
        /// Ok    
        /// </summary>
        public const string Ok = "Ok";
        /// <summary>
        /// Cancel    
        /// </summary>
        public const string Cancel = "Cancel";
        /// <summary>
        /// Abort    
        /// </summary>
        public const string Abort = "Abort";
        /// <summary>
        /// Yes    
        /// </summary>
        public const string Yes = "Yes";
        /// <summary>
        /// Retry    
        /// </summary>
        public const string Retry = "Retry";
        /// <summary>
        /// No    
        /// </summary>
        public const string No = "No";
        /// <summary>
        /// Ignore    
        /// </summary>
        public const string Ignore = "Ignore";
        /// <summary>
        /// YesAll    
        /// </summary>
        public const string YesAll = "YesAll";
        /// <summary>
        /// NoAll    
        /// </summary>
        public const string NoAll = "NoAll";
    }
}
