namespace Torderel.Framework.PresentationModel.Skinning
{
  using Torderel.Framework.Collections;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// ISkinStyle interface for skin style information.
  /// </summary>
  public interface ISkinStyle
  {
    /// <summary>
    /// Gets the target type.
    /// </summary>
    /// <value>The target type.</value>
    string TargetType { get; }

    /// <summary>
    /// Gets the collection of custom parameters.
    /// </summary>
    /// <value>The collection of custom parameters.</value>
    [NotNull]
    ReadOnlyDictionary<string, object> CustomParameters { get; }
  }
}
