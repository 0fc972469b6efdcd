using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Builds the string keys under which proxy creators look up endpoint configuration.
    /// </summary>
    internal static class RemoteServiceHelper
    {
        /// <summary>
        /// Gets the endpoint key for service.
        /// </summary>
        /// <param name="serviceInterfaceType">Type of the service interface.</param>
        /// <param name="prefix">The prefix.</param>
        [return: NotNull]
        public static string GetEndpointKeyForService([NotNull] Type serviceInterfaceType, [CanBeNull] string prefix)
        {
            var fullName = serviceInterfaceType.FullName;
            // Generic parameters and some constructed types have no full name, so this guard stops
            // a null key.
            Guard.MemberNotNull(fullName, nameof(fullName));
            // An empty or null prefix yields just the full interface name; otherwise
            // "prefix:Namespace.IFoo".
            return string.IsNullOrEmpty(prefix) ? fullName : $"{prefix}:{fullName}";
        }

        /// <summary>
        /// Gets the template key.
        /// </summary>
        /// <param name="templateKey">Template key.</param>
        [ContractAnnotation("templateKey:null => null; templateKey:notnull => notnull")]
        public static string GetTemplateKey([CanBeNull] string templateKey)
        {
            // Empty is treated like null, so callers never get the bare "{}" key.
            if (String.IsNullOrEmpty(templateKey))
            {
                return null;
            }

            // Triple braces in the interpolated string produce literal braces around the key, for
            // example "Orders" becomes "{Orders}".
            return $"{{{templateKey}}}";
        }
    }
}
