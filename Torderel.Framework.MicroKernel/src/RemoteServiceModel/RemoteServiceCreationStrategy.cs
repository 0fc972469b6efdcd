using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Remote service proxy creation strategy
    /// </summary>
    internal sealed class RemoteServiceCreationStrategy : BuilderStrategy
    {
        /// <inheritdoc cref="BuilderStrategy.BuildUp"/>
        public override object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
        {
            Guard.ArgumentNotNull(context, nameof(context));
            Guard.ArgumentNotNull(typeToBuild, nameof(typeToBuild));

            // Proxies are built only when the remote services policy is present, nothing was built
            // earlier in the chain and an interface is requested; anything else passes straight
            // through to the next strategy.
            if (context.Policies.Get<RemoteServicesPolicy>() != null && existing == null && typeToBuild.IsInterface == true)
            {
                var proxycreator = context.Policies.Get<IProxyCreatorPolicy>(typeToBuild, idToBuild)?.ProxyCreator;
                if (proxycreator != null)
                {
                    var templateParameter = context.Policies.Get<TemplateParameterPolicy>(typeToBuild, idToBuild);
                    // A missing policy or an empty template key falls back to a plain endpoint key
                    // built from the interface name and id.
                    if (templateParameter == null || String.IsNullOrEmpty(templateParameter.TemplateKey) == true)
                    {
                        existing = proxycreator.CreateProxy(RemoteServiceHelper.GetEndpointKeyForService(typeToBuild, idToBuild));
                    }
                    else
                    {
                        // The template endpoint key wraps the template key in braces before
                        // prefixing the interface name, so key "Orders" for IFoo becomes
                        // "{Orders}:Namespace.IFoo", while the concrete key still uses the id.
                        existing = proxycreator.CreateProxy(RemoteServiceHelper.GetEndpointKeyForService(typeToBuild, idToBuild), RemoteServiceHelper.GetEndpointKeyForService(typeToBuild, RemoteServiceHelper.GetTemplateKey(templateParameter.TemplateKey)), templateParameter.TemplateParameter);
                    }

                    // A creator may return null; then nothing is registered and the next strategy
                    // gets a null existing object.
                    if (existing != null)
                    {
                        if (Tracer.ShouldTrace(Level.Information))
                        {
                            Tracer.Information(Namespace.TraceCategory, Resources.TraceProxyCreated, typeToBuild, idToBuild);
                        }

                        RegisterObject(context, typeToBuild, existing, idToBuild);
                    }
                }
            }

            // The chain always continues, so later strategies still run on the proxy, for example
            // for property injection.
            return base.BuildUp(context, typeToBuild, existing, idToBuild);
        }

        /// <summary>
        /// Registers the object.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="typeToBuild">Type to build.</param>
        /// <param name="existing">The existing.</param>
        /// <param name="idToBuild">Id to build.</param>
        private static void RegisterObject(
            [NotNull] IBuilderContext context,
            Type typeToBuild, object existing, string idToBuild)
        {
            // objects can only be disposed by the lifetime container of the work item so we need to store the object there
            var lifetime = ((IReadableLocator)context.Locator)?.Get<ILifetimeContainer>(typeof(ILifetimeContainer), SearchMode.Local);
            // Without a local lifetime container the proxy is returned but never disposed by the
            // work item.
            if (lifetime != null)
            {
                // we can only clean up singletons because otherwise the object would be disposed after the first resolve operation
                var policy = context.Policies.Get<ISingletonPolicy>(typeToBuild, idToBuild);
                if (policy != null && policy.IsSingleton == true)
                {
                    // Adding to the locator lets later resolves with the same type and id reuse
                    // this singleton instead of building a new proxy.
                    context.Locator.Add(new DependencyResolutionLocatorKey(typeToBuild, idToBuild), existing);
                    lifetime.Add(existing);
                }
            }
        }
    }
}
