namespace Torderel.Framework.Messages
{
    /// <summary>
    /// MessagesXmlProvider parameter names.  
    /// </summary>
    public static class MessageProviderCustomParameterKeys
    {
        /// <summary>
        /// File name base.    
        /// </summary>
        public const string XmlFileNameBase = "fileNameBase";
        /// <summary>
        /// Default culture.    
        /// </summary>
        public const string DefaultCulture = "defaultCulture";
        /// <summary>
        /// Use tokens instead of parameters.    
        /// </summary>
        public const string ReplaceTokens = "replaceTokens";
        /// <summary>
        /// Resource data handler key.    
        /// </summary>
        public const string ResourceDataHandlerKey = "resourceDataHandlerRef";
        /// <summary>
        /// Database connection key.    
        /// </summary>
        public const string DatabaseConnectionKey = "connectionRef";
        /// <summary>
        /// Database table.    
        /// </summary>
        public const string DatabaseTable = "messageTable";
    }
}
