/*
 * Defines the exceptions of the database manager and the conserve manager, both raised with high
 * message priority on top of FrameworkException. Each carries a Details text and an ErrorCode.
 * Each writes both values into the serialization info under the keys "details" and "errorCode",
 * and its serialization constructor reads them back by the same keys, so the two places must stay
 * in step.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Thrown by the database manager; Details collects the text that the derived exceptions
    /// append (locks, databases not detached).
    /// </summary>
    [Serializable]
    public class DatabaseManagerException : FrameworkException
    {
        /// <summary>
        /// Takes the error code from the COM error, so a null comEx leaves ErrorCode at its default
        /// of 0. A bare null passed as the last argument binds to this overload, because
        /// COMException is the more specific type.
        /// </summary>
        public DatabaseManagerException(string id, string message, string details, IDatabaseManager dbManager, COMException comEx)
            : base(id, message, ExceptionMessagePriority.High, comEx)
        {
            Details = details;
            DatabaseManager = dbManager;
            if (comEx != null)
            {
                ErrorCode = comEx.ErrorCode;
            }
        }

        /// <summary>
        /// Works like the COM overload, but the code comes from the inner exception's HResult; a
        /// null ex leaves ErrorCode at 0.
        /// </summary>
        public DatabaseManagerException(string id, string message, string details, IDatabaseManager dbManager, Exception ex)
            : base(id, message, ExceptionMessagePriority.High, ex)
        {
            Details = details;
            DatabaseManager = dbManager;
            if (ex != null)
            {
                ErrorCode = ex.HResult;
            }
        }

        /// <summary>
        /// Restores only Details and ErrorCode, so DatabaseManager is null on a deserialized
        /// instance.
        /// </summary>
        protected DatabaseManagerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Details = info.GetString("details");
            ErrorCode = info.GetInt32("errorCode");
        }

        /// <summary>
        /// The error code of the underlying (COM) error, 0 if there was none.
        /// </summary>
        public int ErrorCode { get; set; }

        public string Details { get; set; }

        /// <summary>
        /// The manager that threw; not serialized.
        /// </summary>
        public IDatabaseManager DatabaseManager { get; private set; }

        /// <summary>
        /// Adds the two values first and then hands on to the base, which still runs when info is
        /// null.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info != null)
            {
                info.AddValue("details", Details);
                info.AddValue("errorCode", ErrorCode);
            }
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Thrown by the conserve manager.
    /// </summary>
    [Serializable]
    public class ConserveManagerException : FrameworkException
    {
        public ConserveManagerException(string id, string message, string details, ConserveError errorCode, Exception innerException)
            : base(id, message, ExceptionMessagePriority.High, innerException)
        {
            Details = details;
            ErrorCode = errorCode;
        }

        protected ConserveManagerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Details = info.GetString("details");
            // The enum is read back from the int that GetObjectData stored.
            ErrorCode = (ConserveError)info.GetInt32("errorCode");
        }

        public ConserveError ErrorCode { get; set; }

        public string Details { get; set; }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info != null)
            {
                info.AddValue("details", Details);
                // The enum is stored as its int value, which the serialization constructor casts
                // back.
                info.AddValue("errorCode", (int)ErrorCode);
            }
            base.GetObjectData(info, context);
        }
    }
}
