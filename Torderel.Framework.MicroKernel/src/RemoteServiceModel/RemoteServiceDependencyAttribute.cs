using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Specifies that the decorated property or parameter has a dependency to an remote service. This attribute is used for constructor and
    /// property injection of remote services.
    /// </summary>
    /// <remarks>
    /// (see <see cref="IRemoteServices.Get"/>)
    /// </remarks>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class RemoteServiceDependencyAttribute : OptionalDependencyAttribute
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, meaning the default remote
        /// service.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Constructor using the default remote service.
        /// </summary>
        public RemoteServiceDependencyAttribute()
        {
        }

        /// <summary>
        /// Constructor using the remote service identified by the given <paramref name="name"/>.
        /// </summary>
        /// <param name="name">The name of the remote service.</param>
        public RemoteServiceDependencyAttribute(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Gets or sets the type of the remote service to resolve.
        /// </summary>
        /// <value>
        /// The <see cref="Type"/> of the remote service to get.
        /// </value>
        public Type Type { get; set; }

        /// <summary>
        /// Gets the name for the remote service in question.
        /// </summary>
        /// <value>
        /// The name of the remote service.
        /// </value>
        public string Name => name;

        /// <inheritdoc cref="OptionalDependencyAttribute.CreateParameter"/>
        public override IParameter CreateParameter(Type memberType)
        {
            // An explicit Type overrides the declared member type, so a member can be typed as a
            // base interface while a more specific contract is resolved.
            return new RemoteServiceDependencyParameter(Type ?? memberType, Required, name);
        }

        /// <summary>
        /// A <see cref="IParameter"/> implementation returning the requested remote service from the work item's remote services using <see cref="IRemoteServices.Get(Type,string)"/>.
        /// </summary>
        private sealed class RemoteServiceDependencyParameter : IParameter
        {
            private readonly Type serviceType;
            private readonly bool ensureExists;
            private readonly string name;


            /// <summary>
            /// Constructor for the parameter.
            /// </summary>
            /// <param name="serviceType">Type of the service.</param>
            /// <param name="ensureExists">if set to <c>true</c> the remote service must exist, otherwise an exception is thrown.</param>
            /// <param name="name">The name.</param>
            public RemoteServiceDependencyParameter(Type serviceType, bool ensureExists, string name)
            {
                this.serviceType = serviceType;
                this.ensureExists = ensureExists;
                this.name = name;
            }


            /// <inheritdoc cref="IParameter.GetParameterType"/>
            public Type GetParameterType(IBuilderContext context)
            {
                return serviceType;
            }

            /// <inheritdoc cref="IParameter.GetValue"/>
            public object GetValue(IBuilderContext context)
            {
                Guard.ArgumentNotNull(context, nameof(context));

                // Assumes the locator holds a WorkItem under an unnamed key; the cast and the
                // RemoteServices access do not handle its absence.
                var workitem = (WorkItem)((IReadableLocator)context.Locator).Get(new DependencyResolutionLocatorKey(typeof(WorkItem), null));
                // A null name asks for the default remote service of that type.
                var requestedRemoteService = workitem.RemoteServices.Get(serviceType, name);

                // Optional dependencies return null when the service is missing; only required
                // ones trace and throw.
                if (ensureExists == true && requestedRemoteService == null)
                {
                    Tracer.Error(Namespace.TraceCategory, Resources.TraceRequiredRemoteServiceMissing, name, serviceType);
                    // The exception message is built from the name, which may be null for the
                    // default service.
                    throw new RemoteServiceMissingException(serviceType, name);
                }

                return requestedRemoteService;
            }
        }
    }
}
