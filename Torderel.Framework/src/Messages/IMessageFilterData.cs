namespace Torderel.Framework.Messages
{
    /// <summary>
    /// A filter data interface.    
    /// </summary>
    public interface IMessageFilterData
    {
        /// <summary>
        /// Gets the workspace id.    
        /// </summary>
        string WorkspaceId { get; }

        /// <summary>
        /// Gets the current message filter.    
        /// </summary>
        string CurrentMessageFilter { get; }

        /// <summary>
        /// Gets the enum for the current message filter
        /// </summary>
        MessageFilterAvailable CurrentMessageFilterEnum { get; }
    }
}
