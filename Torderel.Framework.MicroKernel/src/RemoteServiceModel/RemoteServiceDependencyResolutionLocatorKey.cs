using System;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Locator key for remote service dependency
    /// </summary>
    public class RemoteServiceDependencyResolutionLocatorKey : DependencyResolutionLocatorKey
    {
        /// <summary>
        /// Constructor using a type and ID.
        /// </summary>
        /// <param name="type">The type object.</param>
        /// <param name="id">The id value.</param>
        public RemoteServiceDependencyResolutionLocatorKey(Type type, string id) : base(type, id)
        {
        }


        /// <summary>
        /// Constructor using a type.
        /// </summary>
        /// <param name="type">The type object.</param>
        public RemoteServiceDependencyResolutionLocatorKey(Type type) : base(type, null)
        {
        }
    }
}
