using Torderel.Framework.EventModel;
using System;

namespace Torderel.Framework.RemoteServiceModel
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class OnHostApplicationClosingAttribute : EventSubscriptionAttribute
    {
        /// <summary>
        /// Without an argument, the handler runs on the publisher's thread. Both constructors
        /// subscribe to the same topic string.
        /// </summary>
        public OnHostApplicationClosingAttribute() : base("topic://IHostApplication/HostApplicationClosing", ThreadOption.Publisher)
        {
        }

        public OnHostApplicationClosingAttribute(ThreadOption threadOption) : base("topic://IHostApplication/HostApplicationClosing", threadOption)
        {
        }
    }
}
