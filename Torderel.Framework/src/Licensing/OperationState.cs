namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Provides information about the State of the current Operation.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class OperationState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationState"/> class.
        /// </summary>
        protected OperationState()
        {
        }

        /// <summary>
        /// Gets a value indicating whether the Operation succeeded or failed.
        /// </summary>
        /// <value><c>true</c> if the Operation succeeded; otherwise, <c>false</c>.</value>
        public bool Succeeded { get; protected set; }

        /// <summary>
        /// Gets the ErrorInfo. 
        /// </summary>
        public ErrorInfo ErrorInfo { get; protected set; }
    }
}
