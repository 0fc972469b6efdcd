using System;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// Attribute to assign string values to an enum
  /// </summary>
  [AttributeUsage(AttributeTargets.Field)]
  public sealed class StringEnumValueAttribute : Attribute
  {
    /// <summary>
    /// Null is accepted here. A null value would later make the cache's ContainsKey throw.
    /// </summary>
    private readonly string stringValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="StringEnumValueAttribute"/> class.
    /// </summary>
    /// <param name="stringValue">The string value.</param>
    public StringEnumValueAttribute(string stringValue)
    {
      this.stringValue = stringValue;
    }

    /// <summary>
    /// Gets the string value.
    /// </summary>
    /// <value>
    /// The string value.
    /// </value>
    public string StringValue => stringValue;
  }
}
