namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Messages
    /// </summary>
    public static class Message
    {
        /// <summary>
        /// Exception
        /// </summary>
        public const string Exception = "Message.Exception";
        
        /// <summary>
        /// Error
        /// </summary>
        public const string Error = "Message.Error";
        
        /// <summary>
        /// Info
        /// </summary>
        public const string Info = "Message.Info";
        
        /// <summary>
        /// Question
        /// </summary>
        public const string Question = "Message.Question";
        
        /// <summary>
        /// Warning
        /// </summary>
        public const string Warning = "Message.Warning";
        
        /// <summary>
        /// OK
        /// </summary>
        public const string Ok = "Message.OK";
        
        /// <summary>
        /// Cancel
        /// </summary>
        public const string Cancel = "Message.Cancel";
        
        /// <summary>
        /// Abort
        /// </summary>
        public const string Abort = "Message.Abort";
        
        /// <summary>
        /// Retry
        /// </summary>
        public const string Retry = "Message.Retry";
        
        /// <summary>
        /// Ignore
        /// </summary>
        public const string Ignore = "Message.Ignore";
        
        /// <summary>
        /// Yes
        /// </summary>
        public const string Yes = "Message.Yes";
        
        /// <summary>
        /// No
        /// </summary>
        public const string No = "Message.No";

        /// <summary>
        /// YesAll
        /// </summary>
        public const string YesAll = "Message.YesAll";

        /// <summary>
        /// NoAll
        /// </summary>
        public const string NoAll = "Message.NoAll";

        /// <summary>
        /// Help
        /// </summary>
        public const string Help = "Message.Help";

        /// <summary>
        /// Identification format
        /// </summary>
        public const string IdentificationFormat = "Message.IdentificationFormat";
    }
}
