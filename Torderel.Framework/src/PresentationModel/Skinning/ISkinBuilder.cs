namespace Torderel.Framework.PresentationModel.Skinning
{
  using System.Collections.ObjectModel;

  /// <summary>
  /// Defines methods for skining destinct kind of objects. (eg. <see cref="Form" /> or <see cref="SmartPartControl" />)
  /// </summary>
  public interface ISkinBuilder
  {
    /// <summary>
    /// Gets the <see cref="ISkinningManager"/> this ISkinBuilder belongs to.
    /// </summary>
    /// <value>The <see cref="ISkinningManager"/>.</value>
    ISkinningManager SkinningManager { get; }

    /// <summary>
    /// Gets the collection of types supported by this <see cref="ISkinBuilder"/>.
    /// </summary>
    /// <value>The collection of supported types.</value>
    ReadOnlyCollection<string> SupportedTypes { get; }

    /// <summary>
    /// Applies this skin to the specified item.
    /// </summary>
    /// <param name="itemToApplySkin">The item to apply skin.</param>
    void ApplySkin(object itemToApplySkin);

    /// <summary>
    /// Releases the skin from the specified item, and removes style or leaves and detaches events.
    /// </summary>
    /// <param name="itemToReleaseSkin">The item to release skin.</param>
    /// <param name="removeOnly">if set to <c>true</c> skin will be removed, but leaves and events are not detached.</param>
    void ReleaseSkin(object itemToReleaseSkin, bool removeOnly);
  }
}
