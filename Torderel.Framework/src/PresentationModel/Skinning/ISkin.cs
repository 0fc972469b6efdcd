namespace Torderel.Framework.PresentationModel.Skinning
{
  using System;
  using System.Collections.ObjectModel;
  using Torderel.Framework.Collections;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// ISkin interface for skinning clients.
  /// </summary>
  public interface ISkin : IKeyedObject
  {
    /// <summary>
    /// Gets the skin styles.
    /// </summary>
    /// <value>The skin style.</value>
    ReadOnlyCollection<ISkinStyle> Styles { get; }

    /// <summary>
    /// Gets the type of the base skin.
    /// </summary>
    /// <value>The type of the base skin.</value>
    IBasicSkinColors BasicSkinColors { get; }

    /// <summary>
    /// Gets the skin path.
    /// </summary>
    /// <value>The skin path.</value>
    Uri Path { get; }

    /// <summary>
    /// Gets the skinning manager.
    /// </summary>
    /// <value>The skinning manager.</value>
    ISkinningManager SkinningManager { get; }

    /// <summary>
    /// Finds the first <see cref="ISkinStyle"/> which satisfies the provided predicate.
    /// </summary>
    /// <param name="match">The predicate.</param>
    /// <returns>Returns <c>null</c> if no matching skin exist.</returns>
    [CanBeNull]
    [ContractAnnotation("match:null => halt")]
    [Pure]
    ISkinStyle FindStyle([NotNull]Predicate<ISkinStyle> match);
  }
}
