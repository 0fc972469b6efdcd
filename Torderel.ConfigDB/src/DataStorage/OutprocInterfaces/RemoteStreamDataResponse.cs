using System.Runtime.Serialization;

namespace Torderel.ConfigDB.DataStorage.OutprocInterfaces
{
    [DataContract(Namespace = "http://xml.torderel.de/ConfigDB/v01")]
    public class RemoteStreamDataResponse
    {
        [DataMember]
        public StreamsAndVersionInfosOutproc StreamData { get; private set; }
        [DataMember]
        public string ErrorText { get; private set; }

        public RemoteStreamDataResponse(StreamsAndVersionInfosOutproc data, string errorText)
        {
            ErrorText = errorText;
            StreamData = data;
        }

        public RemoteStreamDataResponse(StreamsAndVersionInfosOutproc data)
            : this(data, string.Empty)
        {
        }

        /// <summary>
        /// StreamData is null on this path.
        /// </summary>
        public RemoteStreamDataResponse(string errorText)
            : this(null, errorText)
        {
        }

        /// <summary>
        /// Success means ErrorText is null or empty, so passing an empty string to the error-only
        /// constructor reports success while StreamData is null.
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
