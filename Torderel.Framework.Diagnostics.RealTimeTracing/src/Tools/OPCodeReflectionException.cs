namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
  using System;
  using System.Runtime.Serialization;

  /// <summary>
  /// Base for the errors about reflecting over OPCode declarations, so callers can catch them all
  /// with one type. The protected serialization constructor is needed so the derived types can be
  /// deserialized.
  /// </summary>
  [Serializable]
  public class OPCodeReflectionException : OPCodeException
  {
    internal OPCodeReflectionException()
    {
    }

    internal OPCodeReflectionException(string message)
      : base(message)
    {
    }

    internal OPCodeReflectionException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected OPCodeReflectionException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  /// <summary>
  /// The sealed subclasses differ only in type. Their constructors are internal, so only this
  /// assembly creates them, while callers outside it can still catch them.
  /// </summary>
  [Serializable]
  public sealed class InvalidEnumException : OPCodeReflectionException
  {
    internal InvalidEnumException()
    {
    }

    internal InvalidEnumException(string message)
      : base(message)
    {
    }

    internal InvalidEnumException(string message, Exception inner)
      : base(message, inner)
    {
    }

    /// <summary>
    /// Private, because the class is sealed; the runtime calls it during deserialization.
    /// </summary>
    private InvalidEnumException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  [Serializable]
  public sealed class ProtectedOPDomainException : OPCodeReflectionException
  {
    internal ProtectedOPDomainException()
    {
    }

    internal ProtectedOPDomainException(string message)
      : base(message)
    {
    }

    internal ProtectedOPDomainException(string message, Exception inner)
      : base(message, inner)
    {
    }

    private ProtectedOPDomainException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  [Serializable]
  public sealed class OPCodeConsistencyException : OPCodeReflectionException
  {
    internal OPCodeConsistencyException()
    {
    }

    internal OPCodeConsistencyException(string message)
      : base(message)
    {
    }

    internal OPCodeConsistencyException(string message, Exception inner)
      : base(message, inner)
    {
    }

    private OPCodeConsistencyException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  [Serializable]
  public sealed class OPCodeFieldException : OPCodeReflectionException
  {
    internal OPCodeFieldException()
    {
    }

    internal OPCodeFieldException(string message)
      : base(message)
    {
    }

    internal OPCodeFieldException(string message, Exception inner)
      : base(message, inner)
    {
    }

    private OPCodeFieldException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  [Serializable]
  public sealed class ParentFieldException : OPCodeReflectionException
  {
    internal ParentFieldException()
    {
    }

    internal ParentFieldException(string message)
      : base(message)
    {
    }

    internal ParentFieldException(string message, Exception inner)
      : base(message, inner)
    {
    }

    private ParentFieldException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
