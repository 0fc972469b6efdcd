namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Basic severities of message.    
    /// </summary>
    public static class KnownMessageSeverities
    {
        /// <summary>
        /// Message node.    
        /// </summary>
        public const string MessageNode = "MessageNode";
        /// <summary>
        /// Error.
        /// </summary>	
        public const string Error = "Error";
        /// <summary>
        /// Warning.
        /// </summary>	
        public const string Warning = "Warning";
        /// <summary>
        /// Question.
        /// </summary>	
        public const string Question = "Question";
        /// <summary>
        /// Information.
        /// </summary>	
        public const string Information = "Information";
    }
}
