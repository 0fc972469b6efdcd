#if !NOFEATURE_SERVICEMODEL_FAULTEXCEPTION_INFODATA
#if !DISABLE_DOTNETCORE_EMULATION
#pragma warning disable DOTNET_ONLY_CODE
#endif
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.ServiceModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Error that describes communication failures with a remote service
    /// </summary>
    [Serializable]
    [SuppressMessage(
        "Microsoft.Usage",
        "CA2240:ImplementISerializableCorrectly",
        Justification = "It's probably a bug but the consequences of changing the behavior here are unknown")]
    [SuppressMessage(
        "Microsoft.Design",
        "CA1032:ImplementStandardExceptionConstructors")]
    public class RemoteServiceCommunicationException : RemoteServiceException
    {
        private readonly string[] parameters;

        public RemoteServiceCommunicationException()
        {
            SecureMessageText = true;
        }

        public RemoteServiceCommunicationException(string message, RemoteServiceExceptionDetail remoteServiceExceptionDetail)
            : base(message, true, remoteServiceExceptionDetail)
        {
        }

        public RemoteServiceCommunicationException(string message, bool secureMessageText, RemoteServiceExceptionDetail remoteServiceExceptionDetail)
            : base(message, secureMessageText, remoteServiceExceptionDetail)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="RemoteServiceCommunicationException"/>.
        /// </summary>
        /// <param name="id">
        /// Error number
        /// </param>
        /// <param name="parameters">
        /// These values are used to fill placeholders within the error text.
        /// </param>
        public RemoteServiceCommunicationException([NotNull] string id, params string[] parameters)
            : base(id)
        {
            SecureMessageText = true;
            this.parameters = parameters;
        }

        public RemoteServiceCommunicationException([NotNull] string id, Exception innerException, params string[] parameters)
            : base(id, innerException)
        {
            SecureMessageText = true;
            this.parameters = parameters;
        }

        public RemoteServiceCommunicationException([NotNull] string id, Exception innerException)
            : base(id, innerException)
        {
            SecureMessageText = true;
        }

        /// <summary>
        /// Deserialization-constructor
        /// </summary>
        protected RemoteServiceCommunicationException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Gets a message that describes the current exception.</summary>
        /// <returns>The error message that explains the reason for the exception, or an empty string("").</returns>
        [NotNull]
        public override string Message
        {
            get
            {
                if (!string.IsNullOrEmpty(base.Message))
                {
                    return base.Message;
                }
                string msg;

                // messages with / without parameters
                if (parameters == null || parameters.Length == 0)
                {
                    msg = Resources.ResourceManager.GetString(Id);
                }
                else if (Resources.ResourceManager != null)
                {
                    var msgTemplate = Resources.ResourceManager.GetString(Id) ??
                                      string.Format(
                                          CultureInfo.CurrentCulture,
                                          "Für die Fehlernummer {0} ist keine Fehlermeldung hinterlegt",
                                          Id);
                    msg = string.Format(
                        CultureInfo.CurrentCulture,
                        msgTemplate,
                        parameters);
                }
                else
                {
                    msg = string.Empty;
                }

                return (string.IsNullOrEmpty(msg) ? string.Empty : msg);
            }
        }
    }
}
#endif
