using System;
using Torderel.Framework.Collections;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Only one such attribute is allowed per class; it registers the class in the type catalog by
    /// key or by type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DsbContractTypeAttribute : TypeCatalogEntryAttribute
    {
        public DsbContractTypeAttribute(string registrationKey)
            : base(registrationKey)
        {
        }

        public DsbContractTypeAttribute(Type registrationType)
            : base(registrationType)
        {
        }
    }
}
