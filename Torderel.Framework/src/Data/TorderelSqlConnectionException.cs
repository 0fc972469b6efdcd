using System;
using Torderel.Framework.Diagnostics;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
   ///<summary>
   /// Exception fuer den SqlConnectionManager
   ///</summary>   
   [Serializable()]
   public class TorderelSqlConnectionException : FrameworkException
   {
      /// <summary>
      /// The numeric values go into GetObjectData and logs, so keep the existing numbers when you
      /// add members.
      /// </summary>
      public enum TorderelSqlConnectionManagerError
      {
         SomeOtherError=0,
         ErrorFromDatabaseManager = 1,
         ErrorConnecting = 2,
         ErrorFromConserve = 3
      }

      private TorderelSqlConnectionManagerError errorCode;

      /// <summary>
      /// ResourceId
      /// </summary>
      /// <value>The resource id.</value>
      public TorderelSqlConnectionManagerError ErrorCode
      {
         get
         {
            return errorCode;
         }
         set
         {
            errorCode = value;
         }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(TorderelSqlConnectionManagerError errcode)
      {
            // This overload leaves the message to the base default.
            ErrorCode = errcode;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="message">the message </param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string message, TorderelSqlConnectionManagerError errcode)
         : base(message)
      {            
            ErrorCode = errcode;
      }

      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="message">the message </param>
      /// <param name="priority">the as ExceptionMessagePriority </param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string message, ExceptionMessagePriority priority, TorderelSqlConnectionManagerError errcode)
         : base(message, priority)
      {         
            ErrorCode = errcode;
      }        

      /// <summary>
      /// Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="info">The <see cref="SerializationInfo"></see> containing the data
      ///   necessary to serialize this exception.</param>
      /// <param name="context">The <see cref="StreamingContext"></see> containing the context
      ///   of this Exception</param>  
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      protected TorderelSqlConnectionException(SerializationInfo info, StreamingContext context, TorderelSqlConnectionManagerError errcode) : base(info, context)
      {            
            ErrorCode = errcode;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class from serialized data.</summary>
      /// <param name="info">The <see cref="SerializationInfo"></see> containing the data
      ///   necessary to serialize this exception.</param>
      /// <param name="context">The <see cref="StreamingContext"></see> containing the context
      ///   of this Exception</param>  
      protected TorderelSqlConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
      {
            errorCode = (TorderelSqlConnectionManagerError)info.GetValue("errorCode", typeof(TorderelSqlConnectionManagerError));
      }

      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="message">the message </param>
      /// <param name="innerException">the innerException</param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string message, Exception innerException, TorderelSqlConnectionManagerError errcode)
         : base(message, innerException)
      {         
            ErrorCode = errcode;
      }

      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="message">the message </param>
      /// <param name="priority">the as ExceptionMessagePriority </param>
      /// <param name="innerException">the innerException</param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string message, ExceptionMessagePriority priority, Exception innerException, TorderelSqlConnectionManagerError errcode)
         : base(message, priority, innerException)
      {         
            ErrorCode = errcode;
      }        

      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="id">the fkms id </param>
      /// <param name="message">the message </param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string id, string message, TorderelSqlConnectionManagerError errcode)
         : base(id, message)
      {         
            ErrorCode = errcode;
      }
      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="id">the fkms id </param>
      /// <param name="message">the message </param>
      /// <param name="priority">the as ExceptionMessagePriority </param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string id, string message, ExceptionMessagePriority priority, TorderelSqlConnectionManagerError errcode)
         : base(id, message, priority)
      {         
            ErrorCode = errcode;
      }

      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="id">the fkms id </param>
      /// <param name="message">the message </param>
      /// <param name="innerException">the innerException</param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string id, string message, Exception innerException, TorderelSqlConnectionManagerError errcode)
         : base(id, message, innerException)
      {         
            ErrorCode = errcode;
      }

      /// <summary>Initializes a new instance of the <see cref="TorderelSqlConnectionException"></see> class.</summary>
      /// <param name="id">the fkms id </param>
      /// <param name="message">the message </param>
      /// <param name="priority">the as ExceptionMessagePriority </param>
      /// <param name="innerException">the innerException</param>
      /// <param name="errcode">the torderelSqlConnectionExceptionErrors- errorcode </param>
      public TorderelSqlConnectionException(string id, string message, ExceptionMessagePriority priority, Exception innerException, TorderelSqlConnectionManagerError errcode)
         : base(id, message, priority, innerException)
      {         
            ErrorCode = errcode;
      }

      /// <summary>
      /// for internal logging
      /// </summary>
      public string ToLogging()
      {               
		   // Labels are padded with spaces so the values line up in the log.
		   string logString = "Torderel-Fehlernummer:                    " +            ((IFrameworkException)this).Id                                                      + Environment.NewLine;
			logString +=       "TorderelSqlConnectionException-Errorcode: " +            this.ErrorCode                                                                      + Environment.NewLine;
			
         if(this.InnerException != null)
         {
            // This is an exact type match, so subclasses such as DatabaseManagerLockException fall
            // through to the generic branch and lose their Details.
            if(this.InnerException.GetType() == typeof(DatabaseManagerException))
            {
               DatabaseManagerException innerDbManException = (DatabaseManagerException)this.InnerException;

			      logString +=    "DatabaseManager-ErrorMessage:          " +        innerDbManException.Message                                                                            + Environment.NewLine;
			      logString +=    "DatabaseManager-Errorcode:             " +        innerDbManException.ErrorCode                                                                   + Environment.NewLine;			
			      logString +=    "DatabaseManager-Details:               " +        innerDbManException.Details                                                                     + Environment.NewLine;
            }
		      else if(this.InnerException.GetType() == typeof(ConserveManagerException))
            {
               ConserveManagerException innerConException = (ConserveManagerException)this.InnerException;

		         logString +=    "ConserveManager-ErrorMessage:          " +        innerConException.Message                                                                              + Environment.NewLine;
			      logString +=    "ConserveManager-Errorcode:             " +        innerConException.ErrorCode                                                                     + Environment.NewLine;			
			      logString +=    "ConserveManager-Details:               " +        innerConException.Details                                                                       + Environment.NewLine;			
            }
            else
            {
               // Any other inner exception logs only its Message, without the stack trace.
               logString += "InnerException-ErrorMessage:          " + this.InnerException.Message + Environment.NewLine;			            
            }
         }

         return logString;		
      }

      /// <summary>
      ///     <para>When overridden in a derived class, sets the <see cref="SerializationInfo"></see>
      ///      with information about the exception.</para>
      /// </summary>
      /// <param name="info">The <see cref="SerializationInfo"></see> that holds the serialized 
      ///   object data about the exception being thrown.</param>
      /// <param name="context">The <see cref="StreamingContext"></see> that contains contextual 
      ///   information about the source or destination.</param>
      /// <exception cref="ArgumentNullException">The <paramref name="info"/> parameter is a null reference (Nothing in Visual Basic).</exception>
      /// <filterpriority>1</filterpriority>
      /// <PermissionSet><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" FullAccess="True" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="SerializationFormatter" /></PermissionSet>
      [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {         
         if (info != null)
         {
            // The enum is stored under "errorCode". The (info, context) constructor reads it
            // back.
            info.AddValue("errorCode", this.errorCode);
         }
         base.GetObjectData(info, context);
      }
   }
}
