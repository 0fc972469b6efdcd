using System;

namespace Torderel.Framework.Integration
{
    /// <summary>
    /// A new context is going to be activated
    /// </summary>
    public class IntegrationContextActivatingEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction; handlers may only change CanActivate.
        /// </summary>
        private readonly IntegrationContextType contextType;

        /// <summary>
        /// Sets up a new instance
        /// </summary>
        /// <param name="contextType">The context type being activated.</param>
        public IntegrationContextActivatingEventArgs(IntegrationContextType contextType)
        {
            // Activation is allowed unless a handler sets CanActivate to false.
            this.CanActivate = true;
            this.contextType = contextType;
        }
        /// <summary>
        /// Can the context be activated?
        /// </summary>
        public bool CanActivate { get; set;}

        /// <summary>
        /// The context being newly activated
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
