/*
 * Turns a trace entry into a Base64 string by serializing it with a new BinaryFormatter into an
 * in-memory buffer, and turns such a string back into a trace entry through the static
 * Deserialize. The two directions share only GetFormatter, so a string from Format can be read
 * back without any instance. Each instance also carries a registration key, which Key and ToString
 * expose.
 */
namespace Torderel.Framework.Diagnostics
{
  using System;
  using System.IO;
  using System.Runtime.Serialization.Formatters.Binary;
  using Collections;
  using ObjectBuilder;

  /// <summary>
  /// Defines the default and custom operations available for a <see cref="ITraceEntry"/>.
  /// Implements a pluggable serialization technique using a <see cref="BinaryFormatter"/>
  /// to produce a serialized representation of a <see cref="ITraceEntry" />.
  /// </summary>
  public class BinaryTraceFormatter : ITraceFormatter, IKeyedObject
  {
    /// <summary>
    /// The key used to register this instance.
    /// </summary>
    private string key;

    /// <summary>
    /// Creates and initializes an empty instance of the <see cref="BinaryTraceFormatter"/>- class.
    /// </summary>
    public BinaryTraceFormatter()
    {
      // Without an injected key the full type name becomes the key, so every instance built this
      // way reports the same key.
      key = typeof (BinaryTraceFormatter).FullName;
    }

    /// <summary>
    /// Creates and initializes an instance of the <see cref="BinaryTraceFormatter"/>- class.
    /// </summary>
    /// <param name="key">A unique name to identify instances of this type within the object builder pipeline.</param>
    [InjectionConstructor]
    public BinaryTraceFormatter([Dependency(Name = "traceFormatterKey")]string key)
    {
      // The key is stored as given; a null key makes Key return null and ToString end with ", "
      // followed by nothing.
      this.key = key;
    }

    /// <summary>
    /// Implements a returns a text message for usage by a <see cref="ITraceListener" />.
    /// </summary>
    /// <param name="traceEntry">The <see cref="ITraceEntry"/> that contains the data to be formatted.</param>
    /// <returns>The binary serialized <see cref="ITraceEntry"/> as a Base64 string.</returns>
    public string Format(ITraceEntry traceEntry)
    {
      // The buffer lives for one call only; ToArray copies its bytes out before disposal, so the
      // returned text doesn't depend on the stream.
      using (var output = new MemoryStream())
      {
        GetFormatter().Serialize(output, traceEntry);
        return System.Convert.ToBase64String(output.ToArray());
      }
    }

    /// <summary>
    /// Transforms a serialized instance to it's original <see cref="ITraceEntry"/>.
    /// </summary>
    /// <param name="serializedITraceEntry">
    ///   The serialized information of an <see cref="ITraceEntry"/>.
    /// </param>
    /// <returns>
    ///   The <see cref="ITraceEntry"/> from which <paramref name="serializedITraceEntry"/>
    ///   was serialized from.
    /// </returns>
    public static ITraceEntry Deserialize(string serializedITraceEntry)
    {
      // Reverses Format: invalid Base64 makes FromBase64String throw FormatException, and a
      // serialized root that isn't an ITraceEntry makes the cast throw InvalidCastException.
      using (MemoryStream input = new MemoryStream(System.Convert.FromBase64String(serializedITraceEntry)))
      {
        return (ITraceEntry) GetFormatter().Deserialize(input);
      }
    }

    /// <summary>
    /// A new formatter per call means Format and Deserialize never share formatter state between
    /// calls.
    /// </summary>
    private static BinaryFormatter GetFormatter()
    {
      return new BinaryFormatter();
    }



    /// <summary>
    /// The <see cref="IKeyedObject.Key"/> used to register this instance.
    /// </summary>
    public string Key
    {
      get { return key; }
    }

    /// <summary>
    /// Returns a <see cref="T:System.String"/> that represents the current
    /// <see cref="T:System.Object"/>.
    /// </summary>
    /// <returns>
    /// A <see cref="T:System.String"/> that represents the current
    /// <see cref="T:System.Object"/>.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override string ToString()
    {
      // base.ToString gives the full type name, so a default-built instance prints that name
      // twice, separated by a comma.
      return base.ToString() + ", " + key; 
    }
  }
}
