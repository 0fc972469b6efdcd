namespace Torderel.Framework.PresentationModel.Help
{
   using System;
   using System.Runtime.Serialization;
   using Diagnostics;

   /// <summary>
   /// general exception for help module
   /// </summary>
   [Serializable]
   public class HelpException : FrameworkException
   {
      #region Constructors and Destructors

      /// <summary>
      /// Initializes a new instance of the <see cref="HelpException" /> class.
      /// </summary>
      public HelpException()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="HelpException" /> class with a specified
      /// error message.
      /// </summary>
      /// <param name="message">The message that describes the error.</param>
      public HelpException([NotNull] string message)
         : base(message)
      {
      }

      /// <summary>
      /// initializes a new instance of the <see cref="HelpException" /> class with a specified error message and an exception message priority.
      /// </summary>
      /// <param name="message">The message that describes the error.</param>
      /// <param name="priority">The exceptions priority</param>
      public HelpException([NotNull] string message, ExceptionMessagePriority priority)
         : base(message, priority)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="HelpException" /> class.
      /// </summary>
      /// <param name="info">Info object representing serialized data.</param>
      /// <param name="context">Context for the deserialization.</param>
      protected HelpException([NotNull] SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="HelpException" /> class with a specified
      /// error message and a reference to the inner exception that is the cause of this exception.
      /// </summary>
      /// <param name="message">The message that describes the error.</param>
      /// <param name="innerException">The exception that is the cause of the current exception.</param>
      /// <remarks>
      /// An exception that is thrown as a direct result of a previous exception should include a
      /// reference to the previous exception in the <see cref="FrameworkException.InnerException"/> property.
      /// The InnerException property returns the same value that is passed into the constructor,
      /// or a null reference if the InnerException property does not supply the inner exception
      /// value to the constructor.
      /// </remarks>
      public HelpException([NotNull] string message, [NotNull] Exception innerException)
         : base(message, innerException)
      {
      }

      /// <summary>
      /// initializes a new instance of the <see cref="HelpException" /> class with a specified error message,  a exception message priority and a reference to the inner exception that is the cause of this exception
      /// </summary>
      /// <param name="message">The message that describes the error.</param>
      /// <param name="innerException">The exception that is the cause of the current exception.</param>
      /// <param name="priority">The exceptions priority</param>
      /// <remarks>
      /// An exception that is thrown as a direct result of a previous exception should include a
      /// reference to the previous exception in the <see cref="FrameworkException.InnerException"/> property.
      /// The InnerException property returns the same value that is passed into the constructor,
      /// or a null reference if the InnerException property does not supply the inner exception
      /// value to the constructor.
      /// </remarks>
      public HelpException([NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
         : base(message, priority, innerException)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="HelpException" /> class with a specific
      /// error id and error message.
      /// </summary>
      /// <param name="id">The id of an exception.</param>
      /// <param name="message">The message that describes the error.</param>
      public HelpException([NotNull] string id, [NotNull] string message)
         : base(id, message)
      {
      }

      /// <summary>
      /// initializes a new instance of the <see cref="HelpException" /> class with a specified error id, error message and exception message priority.
      /// </summary>
      /// <param name="id">The id of an exception.</param>
      /// <param name="message">The message that describes the error.</param>
      /// <param name="priority">The exceptions priority</param>
      public HelpException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority)
         : base(id, message, priority)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="HelpException" /> class with a specific
      /// error id and a specified error message and a reference to the inner exception that is
      /// the cause of this exception.
      /// </summary>
      /// <param name="id">The id of an exception.</param>
      /// <param name="message">The message that describes the error.</param>
      /// <param name="innerException">The exception that is the cause of the current exception.</param>
      /// <remarks>
      /// An exception that is thrown as a direct result of a previous exception should include a
      /// reference to the previous exception in the <see cref="FrameworkException.InnerException"/> property.
      /// The InnerException property returns the same value that is passed into the constructor,
      /// or a null reference if the InnerException property does not supply the inner exception
      /// value to the constructor.
      /// </remarks>
      public HelpException([NotNull] string id, [NotNull] string message, [NotNull] Exception innerException)
         : base(id, message, innerException)
      {
      }

      /// <summary>
      /// initializes a new instance of the <see cref="HelpException" /> class with a specified error id, error message, exception message priority and a reference to the inner exception that is the cause of this exception
      /// </summary>
      /// <param name="id">The id of an exception.</param>
      /// <param name="message">The message that describes the error.</param>
      /// <param name="innerException">The exception that is the cause of the current exception.</param>
      /// <param name="priority">The exceptions priority</param>
      /// <remarks>
      /// An exception that is thrown as a direct result of a previous exception should include a
      /// reference to the previous exception in the <see cref="FrameworkException.InnerException"/> property.
      /// The InnerException property returns the same value that is passed into the constructor,
      /// or a null reference if the InnerException property does not supply the inner exception
      /// value to the constructor.
      /// </remarks>
      public HelpException([NotNull] string id, [NotNull] string message, ExceptionMessagePriority priority, [NotNull] Exception innerException)
         : base(id, message, priority, innerException)
      {
      }

      #endregion
   }
}
