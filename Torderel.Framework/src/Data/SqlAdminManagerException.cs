using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// <para>Create the FrameWorkException, depending on given information</para>
    /// </summary>
    [Serializable]
    public class SqlAdminManagerException : FrameworkException, IDatabaseExceptionInfo
    {
        public long ReasonId { get; set; }

        /// <summary>
        /// The override adds no state, so ReasonId is not kept when the exception is serialized.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public SqlAdminManagerException([NotNull] String id, [NotNull] String message)
            : base(id, message, ExceptionMessagePriority.High ) { }

        public  SqlAdminManagerException(
            [NotNull] String id,
            [NotNull] String message,
            [NotNull] Exception innerException)
            : base(id, message, ExceptionMessagePriority.High , innerException)                        
        {
            // ReasonId is copied only from a RemoteServiceException; for any other inner exception
            // it stays 0.
            var remoteException = innerException as RemoteServiceException;
            if (remoteException != null)
            {
                this.ReasonId = remoteException.ReasonId;
            }
        }
    }
}
