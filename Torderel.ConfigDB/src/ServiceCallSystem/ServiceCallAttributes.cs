using System;

namespace Torderel.ConfigDB.ServiceCallSystem
{
    /// <summary>
    /// Marks an ordinary service call: the broadcaster hands it to every subscribed target.
    /// </summary>
    internal interface IServiceCall : IServiceCallBase
    {
    }

    /// <summary>Describes a service call class for the diagnostic output.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class ServiceCallAttribute : Attribute
    {
        public ServiceCallAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>Marks a property the caller sets before the service call runs.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    internal sealed class ServiceCallInParamAttribute : Attribute
    {
        public ServiceCallInParamAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>Marks a property the targets fill while the service call runs.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    internal sealed class ServiceCallOutParamAttribute : Attribute
    {
        public ServiceCallOutParamAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
