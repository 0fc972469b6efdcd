namespace Torderel.Framework.PresentationModel.SmartParts
{
  using Torderel.Framework.Collections;

  /// <summary>
  /// Defines the common interface of a SmartPart.
  /// </summary>
  public interface ISmartPart : IWindow, IKeyedObject
  {
    /// <summary>
    /// Gets the <see cref="ISmartPartManager"/> the adapter belongs to.
    /// </summary>
    /// <value>The <see cref="ISmartPartManager"/> reference.</value>
    ISmartPartManager SmartPartManager { get; }
  }
}
