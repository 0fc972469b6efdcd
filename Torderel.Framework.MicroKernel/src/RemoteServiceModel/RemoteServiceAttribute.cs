using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Several instances are allowed per class, so one type can be registered under more than one
    /// service type or name. Derived classes do not inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    [MeansImplicitUse]
    public sealed class RemoteServiceAttribute : TypeCatalogEntryAttribute
    {
        /// <summary>
        /// The catalog key is computed from registerAs and a null name. The one-argument form
        /// therefore produces the same key as passing null to the other constructor.
        /// </summary>
        public RemoteServiceAttribute([NotNull] Type registerAs)
            : base(RemoteServiceHelper.GetEndpointKeyForService(registerAs, null))
        {
            RegisterAs = registerAs;
        }

        public RemoteServiceAttribute([NotNull] Type registerAs, [CanBeNull] string name)
            : base(RemoteServiceHelper.GetEndpointKeyForService(registerAs, name))
        {
            RegisterAs = registerAs;
            Name = name;
        }

        [CanBeNull]
        public string Name { get; }

        [NotNull]
        public Type RegisterAs { get; }

        /// <summary>
        /// Defaults to true unless it is set explicitly in the attribute usage.
        /// </summary>
        public bool AddOnDemand { get; set; } = true;
    }
}
