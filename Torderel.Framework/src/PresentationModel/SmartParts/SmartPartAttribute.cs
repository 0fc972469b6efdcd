using System;

namespace Torderel.Framework.PresentationModel.SmartParts
{
  /// <summary>
  /// Marks a class as smart part; the id is the key the smart part is registered under in a work
  /// item's smart parts.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
  public sealed class SmartPartAttribute : Attribute
  {
    public SmartPartAttribute()
    {
    }

    public SmartPartAttribute(string id)
    {
      Id = id;
    }

    /// <summary>
    /// The key of the smart part; null when the builder chooses one.
    /// </summary>
    public string Id { get; private set; }
  }
}
