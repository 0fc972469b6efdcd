using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Error detail entity
    /// </summary>
    [DataContract]
    public class RemoteServiceErrorDetail
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceErrorDetail"/> class.
        /// </summary>
        public RemoteServiceErrorDetail()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteServiceErrorDetail"/> class.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="errorDescription">The error description.</param>
        /// <param name="errorUri">The error URI.</param>
        /// <param name="requestId">The request identifier.</param>
        public RemoteServiceErrorDetail(string error, string errorDescription, string errorUri, string requestId)
        {
            // Null values are left out of the serialized form because every member sets
            // EmitDefaultValue to false.
            Error = error;
            ErrorDescription = errorDescription;
            ErrorUri = errorUri;
            RequestId = requestId;
        }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        [DataMember(Name = "error", EmitDefaultValue = false)]
        public string Error { get; set; }

        /// <summary>
        /// Gets or sets the error description.
        /// </summary>
        /// <value>
        /// The error description.
        /// </value>
        [DataMember(Name = "error_description", EmitDefaultValue = false)]
        public string ErrorDescription { get; set; }

        /// <summary>
        /// Gets or sets the error URI.
        /// </summary>
        /// <value>
        /// The error URI.
        /// </value>
        [DataMember(Name = "error_uri", EmitDefaultValue = false)]
        public string ErrorUri { get; set; }

        /// <summary>
        /// Gets or sets the request identifier.
        /// </summary>
        /// <value>
        /// The request identifier.
        /// </value>
        [DataMember(Name = "request_id", EmitDefaultValue = false)]
        public string RequestId { get; set; }
    }
}
