namespace Torderel.Framework.ServiceBus
{
  #region AutoDocumentation

  #endregion AutoDocumentation

  #region Using Directives

  using System;
  using System.Runtime.Serialization;

  #endregion Using Directives

  /// <summary>
  /// Service-bus error for a repository that holds more than one matching object.
  /// </summary>
  [Serializable]
  public class AmbiguousObjectsInRepositoryException : ServiceBusException
  {
    #region Public Constructors

    public AmbiguousObjectsInRepositoryException()
    {
    }

    public AmbiguousObjectsInRepositoryException(string message)
      : base(message)
    {
    }

    public AmbiguousObjectsInRepositoryException(string message, Exception exception)
      : base(message, exception)
    {
    }

    /// <summary>
    /// A null type yields an empty type name in the message instead of throwing. The invariant
    /// culture keeps the text the same across locales.
    /// </summary>
    public AmbiguousObjectsInRepositoryException(Type type)
      : base(string.Format(System.Globalization.CultureInfo.InvariantCulture, "There is no singular object for type {0} not in Repository.", type != null ? type.FullName : string.Empty))
    {
    }

    /// <summary>
    /// Needed for deserialization because the class is marked Serializable.
    /// </summary>
    protected AmbiguousObjectsInRepositoryException(SerializationInfo serializationInfo, StreamingContext streamingContext)
      : base(serializationInfo, streamingContext)
    {
    }

    #endregion Public Constructors
  }
}
