namespace Torderel.Framework.PresentationModel.Skinning
{
  /// <summary>
  /// Defines the base Interface for Skinable objects.
  /// </summary>
  public interface ISkinableObject
  {
    /// <summary>
    /// Gets a value indicating whether this has no skinable children.
    /// </summary>
    /// <value>
    /// <c>true</c> if [has no skinable children]; otherwise, <c>false</c>.
    /// </value>
    bool HasNoSkinableChildren { get; }
  }
}
