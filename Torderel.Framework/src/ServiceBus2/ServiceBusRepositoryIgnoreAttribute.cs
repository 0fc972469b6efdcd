namespace Torderel.Framework.ServiceBus2
{
    using System;

    /// <summary>
    /// Introduces a custom attribute which expose ignore semantic when the 
    /// Repository objects are inspected by reflection
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ServiceBusRepositoryIgnoreAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiceBusRepositoryIgnoreAttribute() 
        {
        }
    }

}
