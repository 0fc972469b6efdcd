using System;

namespace Torderel.Framework.Integration
{
    /// <summary>
    /// A new context has been activated
    /// </summary>
    public class IntegrationContextActivatedEventArgs : EventArgs
    {
        private readonly IntegrationContextType contextType;

        /// <summary>
        /// Sets up a new instance
        /// </summary>
        /// <param name="contextType">The context type that has been activated.</param>
        public IntegrationContextActivatedEventArgs(IntegrationContextType contextType)
        {
            // Informational only; there is no flag to reject it after the fact.
            this.contextType = contextType;
        }

        /// <summary>
        /// The new context 
        /// </summary>
        public IntegrationContextType ContextType
        {
            get
            {
                return this.contextType;
            }
        }
    }
}
