using System.Runtime.Serialization;
using Torderel.Framework.Collections;


namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// An exception that can provides adding custom data using key/value pair.
  /// </summary>
  public interface IFrameworkException :
    ISerializable,
    IKeyedObject
  {

    /// <summary>
    /// Gets or sets the priority of the exception message.
    /// </summary>
    /// <value>The priority.</value>
    ExceptionMessagePriority Priority
    {
      // Because this interface extends ISerializable, implementations must carry Priority and Id
      // through serialization, or the values are lost when the exception is serialized.
      get;
      set;
    }


    /// <summary>
    /// Gets or sets the id of the exception.
    /// </summary>
    /// <value>The id of the exception.</value>
    string Id
    {
      get;
      set;
    }
  }
}
