using System.Runtime.Serialization;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    [DataContract(Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public class RemoteServiceCallResponse
    {
        [DataMember]
        public RemoteServiceCallDataPackage Package { get; private set; }
        [DataMember]
        public string ErrorText { get; private set; }

        public RemoteServiceCallResponse(RemoteServiceCallDataPackage package, string errorText)
        {
            ErrorText = errorText;
            Package = package;
        }

        public RemoteServiceCallResponse(RemoteServiceCallDataPackage package)
            : this(package, string.Empty)
        {
        }

        /// <summary>
        /// Package is null on this path.
        /// </summary>
        public RemoteServiceCallResponse(string errorText)
            : this(null, errorText)
        {
        }

        /// <summary>
        /// Success means ErrorText is null or empty, so passing an empty string to the error-only
        /// constructor reports success while Package is null.
        /// </summary>
        public bool HasNoError
        {
            get
            {
                return string.IsNullOrEmpty(ErrorText);
            }
        }
    }
}
