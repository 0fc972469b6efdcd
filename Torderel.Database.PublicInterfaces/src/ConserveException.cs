using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServiceModel;

namespace Torderel.Database.PublicInterfaces {
  [Serializable]
  public class ConserveException : RemoteServiceException {
    public const long ReasonIdUnknown = 0L;

    /// <summary>
    /// Uses the fixed generic error text, so it passes true like the id-based constructors.
    /// </summary>
    public ConserveException() : base(EnumExtensions.GetText(ConserveExceptionId.Error), GetMessage(ConserveExceptionId.Error), true) {
    }


    /// <summary>
    /// Caller-supplied text passes false; only built-in texts from GetMessage pass true.
    /// </summary>
    public ConserveException(string message) : base(EnumExtensions.GetText(ConserveExceptionId.Error), message, false) {
    }


    public ConserveException(string message, Exception innerException) : base(EnumExtensions.GetText(ConserveExceptionId.Error), message, false, innerException) {
    }


    /// <summary>
    /// Lets the serializable exception be rebuilt after crossing a remote service call.
    /// </summary>
    protected ConserveException(SerializationInfo info, StreamingContext context) : base(info, context) {
    }


    /// <summary>
    /// Any id other than Security or Error throws ArgumentOutOfRangeException, since GetMessage
    /// runs before the base constructor.
    /// </summary>
    public ConserveException(ConserveExceptionId id, long reasonId) : base(EnumExtensions.GetText(id), GetMessage(id), true) {
      ReasonId = reasonId;
    }


    public ConserveException(ConserveExceptionId id, long reasonId, Exception innerException) : base(EnumExtensions.GetText(id), GetMessage(id), true, innerException) {
      ReasonId = reasonId;
    }


    public ConserveException(string message,
                             bool secureMessageText,
                             RemoteServiceExceptionDetail remoteServiceExceptionDetail) :
        base(message, secureMessageText, remoteServiceExceptionDetail) {
    }


    public ConserveException(string id, string secureMessageText, ExceptionMessagePriority priority,
                             long reasonId) : base(id, secureMessageText, true, priority) {
      ReasonId = reasonId;
    }


    public ConserveException(string id, string secureMessageText, ExceptionMessagePriority priority, long reasonId,
                             Exception innerException) : base(id, secureMessageText, true, priority, innerException) {
      ReasonId = reasonId;
    }


    /// <summary>
    /// Every ConserveExceptionId value passed to the id-based constructors needs a case here.
    /// </summary>
    private static string GetMessage(ConserveExceptionId id) {
      switch (id) {
        case ConserveExceptionId.Security:
          return "Access denied!";
        case ConserveExceptionId.Error:
          return "Error occured!";
        default:
          throw new ArgumentOutOfRangeException("id");
      }
    }
  }
}
