using System;
using System.Globalization;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ServiceModel
{
	/// <summary>
	/// Represents the errors if a service is missing.
	/// </summary>
	[Serializable]
	public class ServiceMissingException : FrameworkException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class.
		/// </summary>
		public ServiceMissingException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ServiceMissingException([NotNull] string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="exception">The exception that is the cause of the current exception. If the <paramref name="exception"/> parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public ServiceMissingException([NotNull] string message, [NotNull] Exception exception) : base(message, exception) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class.
		/// </summary>
		/// <param name="serviceType">The type of the service.</param>
		public ServiceMissingException(Type serviceType) : base(string.Format(CultureInfo.CurrentCulture, Resources.ServiceMissingExceptionSimpleMessage, serviceType)) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class.
		/// </summary>
		/// <param name="serviceType">The type of the service.</param>
		/// <param name="component">The component that requests for the service.</param>
		public ServiceMissingException(Type serviceType, object component) : base(string.Format(CultureInfo.CurrentCulture, Resources.ServiceMissingExceptionMessage, serviceType, component)) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class.
		/// </summary>
		/// <param name="serviceType">The type of the service.</param>
		/// <param name="component">The component that requests for the service.</param>
		/// <param name="innerException">The inner exception.</param>
		public ServiceMissingException(Type serviceType, object component, [NotNull] Exception innerException) : base(string.Format(CultureInfo.CurrentCulture, Resources.ServiceMissingExceptionMessage, serviceType, component), innerException) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceMissingException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		protected ServiceMissingException([NotNull] SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
