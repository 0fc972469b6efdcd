using System;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// This exception is thrown when plugIns encounter problems during build
  /// </summary>
  [Serializable]
  public class PlugInException : FrameworkException
  {
    /// <summary>
    /// Both GetObjectData and the serialization constructor use this key. They must stay the same
    /// or deserialization fails.
    /// </summary>
    private const string PlugInNameSerializationKey = "PlugInName";

    #region Constructors

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException() : base()
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
	public PlugInException([NotNull]string message) : base(message)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
	public PlugInException([NotNull]string message, ExceptionMessagePriority priority)
      : base(message, priority)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
    protected PlugInException(
        [NotNull]SerializationInfo info,
        StreamingContext context)
      : base(info, context) 
    {
      Guard.ArgumentNotNull(info, "info");
      // GetString throws when the key is absent, so data written without PlugInName cannot be read
      // back.
      PlugInName = info.GetString(PlugInNameSerializationKey);
    }

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException([NotNull]string message, [NotNull]Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException([NotNull]string message, ExceptionMessagePriority priority, [NotNull]Exception innerException)
      : base(message, priority, innerException)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException([NotNull]string id, [NotNull]string message)
      : base(id, message)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException([NotNull]string id, [NotNull]string message, ExceptionMessagePriority priority)
      : base(id, message, priority)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException([NotNull]string id, [NotNull]string message, [NotNull]Exception innerException)
      : base(id, message, innerException)
    {
    }

    /// <summary>
    /// inherited
    /// </summary>
    public PlugInException([NotNull]string id, [NotNull]string message, ExceptionMessagePriority priority, [NotNull]Exception innerException)
      : base(id, message, priority, innerException)
    {
    }

    /// <summary>
    /// Callers need serialization formatter permission to pull the object's data.
    /// </summary>
    [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
    public override void GetObjectData(
        SerializationInfo info,
        StreamingContext context)
    {
      Guard.ArgumentNotNull(info, "info");
      base.GetObjectData(info, context);
      // Adds PlugInName after the base fields; the value may be null.
      info.AddValue(PlugInNameSerializationKey, PlugInName);
    }

    #endregion

    /// <summary>
    /// inherited
    /// </summary>
    [CanBeNull]
    public string PlugInName
    {
      // No constructor sets this. Throwers assign it afterwards, as the dependency solver does.
      get;
      set;
    }
  }
}
