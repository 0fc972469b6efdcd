using System;
using System.Globalization;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// This exception represents the fact that a required remote service is missing.
    /// </summary>
    /// <remarks>
    /// A remote service is either added to the <see cref="IRemoteServices.Add"/> collection or registered
    /// in the <see cref="IServicesConfigurationManager"/>.
    /// </remarks>
    [Serializable]
    public class RemoteServiceMissingException : FrameworkException
    {
        /// <exclude/>
        public RemoteServiceMissingException()
        {
        }

        /// <exclude/>
        public RemoteServiceMissingException([NotNull] string message)
            : base(message)
        {
        }

        /// <exclude/>
        public RemoteServiceMissingException([NotNull] string message, [NotNull] Exception exception)
            : base(message, exception)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceMissingException"/> class.
        /// </summary>
        /// <param name="remoteServiceType">Type of the remote service.</param>
        /// <param name="id">The contract identifier.</param>
        public RemoteServiceMissingException(Type remoteServiceType, [NotNull] string id)
            : base(String.Format(
                CultureInfo.CurrentCulture,
                Resources.RemoteServiceMissingExceptionSimpleMessage,
                id,
                remoteServiceType))
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceMissingException"/> class.
        /// </summary>
        /// <param name="remoteServiceType">Type of the remote service.</param>
        /// <param name="id">The contract identifier.</param>
        /// <param name="component">The component.</param>
        public RemoteServiceMissingException(Type remoteServiceType, [NotNull] string id, object component)
            : base(String.Format(
                CultureInfo.CurrentCulture,
                Resources.RemoteServiceMissingExceptionMessage,
                id,
                remoteServiceType,
                component))
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceMissingException"/> class.
        /// </summary>
        /// <param name="remoteServiceType">Type of the remote service.</param>
        /// <param name="id">The contract identifier.</param>
        /// <param name="component">The component.</param>
        /// <param name="innerException">The inner exception.</param>
        public RemoteServiceMissingException(Type remoteServiceType, [NotNull] string id, object component, [NotNull] Exception innerException)
            : base(String.Format(
                CultureInfo.CurrentCulture,
                Resources.RemoteServiceMissingExceptionMessage,
                id,
                remoteServiceType,
                component), innerException)
        {
        }

        /// <exclude/>
        protected RemoteServiceMissingException(
            [NotNull] SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
