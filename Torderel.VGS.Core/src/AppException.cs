using System;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.VGS.Core
{
    [Serializable]
    public class AppException : RemoteServiceException
    {
        public AppException() : base()
        {
        }

        public AppException(string id) : base(id)
        {
        }

        public AppException(string id, Exception innerException) : base(id, innerException)
        {
        }

        public AppException(string messageText, bool secureMessageText, RemoteServiceExceptionDetail data) : base(messageText, secureMessageText, data)
        {
        }

        /// <summary>
        /// innerEx must not be null; its Message becomes the secure message text, so null throws
        /// NullReferenceException.
        /// </summary>
        public AppException(string id, long reasonId, string requestId, System.Exception innerEx) : base(innerEx.Message, true, new RemoteServiceExceptionDetail(id, reasonId, requestId, ""), innerEx)
        {
        }

        /// <summary>
        /// Deserialization constructor, used when the exception is rebuilt on the caller's side.
        /// </summary>
        protected AppException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
