namespace Torderel.Framework.PresentationModel.SmartParts
{
  using System;
  using Torderel.Framework.Collections;

  /// <summary>
  /// Defines a provider that adapts an arbitrary (non <see cref="ISmartPart"/>) object to an instance of ISmartPart.
  /// </summary>
  public interface ISmartPartAdapterProvider : IKeyedObject
  {
    /// <summary>
    /// Gets the adapter for the SmartPart with specified properties (required by implementations of this Contract).
    /// </summary>
    /// <param name="smartPartInstanceKey">The key that specifies the unique object instance.</param>
    /// <param name="typeIdentifierKey">The identifier key which specified the type of SmartPart.</param>
    /// <param name="smartPartType">Type of the SmartPart (required to resolve the type via DI).</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> the new SmartPart belongs to; this property is necessary for the resolvation of all dependencies of a SmartPart via Dependency Injection.</param>
    /// <returns>
    /// Returns a new instance of <param name="smartPartType"/> that implements <see cref="ISmartPart"/> thus
    /// being adapted to work within the presentation model.
    /// </returns>
    ISmartPart GetAdapter(string smartPartInstanceKey, string typeIdentifierKey, Type smartPartType, UIWorkItem targetWorkItem);
  }
}
