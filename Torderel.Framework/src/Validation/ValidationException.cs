using System;
using System.Runtime.Serialization;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Represents an exception that occur when a specified value is invalid.
    /// </summary>
    [Serializable]
    public class ValidationException : FrameworkException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        public ValidationException()
        {
            // Every constructor here only forwards its arguments to FrameworkException. Any
            // default message, null handling or checking of id and priority therefore lives in the
            // base class.
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class. You must use this constructor.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        public ValidationException([NotNull] String message)
            : base(message)
        {
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class. You must use this constructor.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        /// <param name="priority">A value that indicates the importance of the error message exposed by a <see cref="ExceptionMessagePriority"/> value in ascending priority.</param>
        public ValidationException([NotNull] String message, ExceptionMessagePriority priority)
            : base(message, priority)
        {
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class.
        /// </summary>
        /// <param name="info">A serializable object containing information about the exception being thrown.</param>
        /// <param name="context">Describes the source and destination of the exception.</param>
        protected ValidationException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Formatters call this protected constructor when they deserialize the exception, so
            // it must stay as long as the class is marked Serializable. This class adds no fields
            // of its own and reads nothing from info. Any field added later must be read back
            // here, or it will be lost when the exception crosses a process boundary.
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        /// <param name="innerException">An exception object that describes inner exceptions. Must not be a null reference (Nothing in Visual Basic).</param>
        public ValidationException([NotNull] String message, [NotNull] Exception innerException)
            : base(message, innerException)
        {
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        /// <param name="priority">A value that indicates the importance of the error message exposed by a <see cref="ExceptionMessagePriority"/> value in ascending priority.</param>
        /// <param name="innerException">An exception object that describes inner exceptions. Must not be a null reference (Nothing in Visual Basic).</param>
        public ValidationException([NotNull] String message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(message, priority, innerException)
        {
            // Priority sits between the message and the inner exception. The same order holds for
            // the id overloads below, where the id is always first.
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class. You must use this constructor.
        /// </summary>
        /// <param name="id">An id of the format [a-zA-Z]{3}[0-9]{4,8}.</param>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        public ValidationException([NotNull] String id, [NotNull] String message)
            : base(id, message)
        {
            // The id comes before the message. Both are strings, so swapping them still compiles.
            // A literal null as the second argument is ambiguous between this overload and the
            // message-plus-innerException one, and fails to compile until it is cast.
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class. You must use this constructor.
        /// </summary>
        /// <param name="id">An id of the format [a-zA-Z]{3}[0-9]{4,8}.</param>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        /// <param name="priority">A value that indicates the importance of the error message exposed by a <see cref="ExceptionMessagePriority"/> value in ascending priority.</param>
        public ValidationException([NotNull] String id, [NotNull] String message, ExceptionMessagePriority priority)
            : base(id, message, priority)
        {
            // An id such as "ABC1234" fits the documented format, which is three letters followed
            // by 4 to 8 digits. "AB12345" (two letters) and "ABC123" (three digits) do not fit.
            // This class does not check the format itself; the value goes to FrameworkException
            // unchanged.
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="id">An id of the format [a-zA-Z]{3}[0-9]{4,8}.</param>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        /// <param name="innerException">An exception object that describes inner exceptions. Must not be a null reference (Nothing in Visual Basic).</param>
        public ValidationException([NotNull] String id, [NotNull] String message, [NotNull] Exception innerException)
            : base(id, message, innerException)
        {
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="id">An id of the format [a-zA-Z]{3}[0-9]{4,8}.</param>
        /// <param name="message">A <see cref="String"/> that describes the error. The content of message must have a human readable format.</param>
        /// <param name="priority">A value that indicates the importance of the error message exposed by a <see cref="ExceptionMessagePriority"/> value in ascending priority.</param>
        /// <param name="innerException">An exception object that describes inner exceptions. Must not be a null reference (Nothing in Visual Basic).</param>
        public ValidationException([NotNull] String id, [NotNull] String message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
            : base(id, message, priority, innerException)
        {
            // This is the widest overload: id, message, priority and cause, all passed to the base
            // class in the same order.
            return;
        }

        #endregion // Constructors
    }
}
