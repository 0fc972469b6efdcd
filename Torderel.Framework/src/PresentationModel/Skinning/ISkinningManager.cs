namespace Torderel.Framework.PresentationModel.Skinning
{
  using System;
  using System.Collections.ObjectModel;
  using System.Drawing;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Provides methods and properties for skinning clients.
  /// </summary>
  public interface ISkinningManager
  {
    /// <summary>
    /// Gets or sets the active <see cref="ISkin"/>.
    /// </summary>
    /// <value>The active skin.</value>
    ISkin ActiveSkin { get; set; }

    /// <summary>
    /// Gets a collection of all registered and supported <see cref="ISkinBuilder"/>s.
    /// </summary>
    /// <value>The skin builders.</value>
    [NotNull]
    ReadOnlyCollection<ISkinBuilder> SkinBuilders { get; }

    /// <summary>
    /// Gets the skins.
    /// </summary>
    /// <value>The skins.</value>
    [NotNull]
    ReadOnlyCollection<ISkin> Skins { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is enabled.
    /// </summary>
    /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
    bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets the banner path.
    /// </summary>
    /// <value>The banner path.</value>
    Uri BannerPath { get; set; }

    /// <summary>
    /// Gets or sets the banner image.
    /// </summary>
    /// <value>The banner image.</value>
    Image BannerImage { get; set; }

    /// <summary>
    /// Gets or sets the banner text.
    /// </summary>
    /// <value>The banner text.</value>
    string BannerText { get; set; }

    /// <summary>
    /// Gets an existing skin by <paramref name="skinKey"/>.
    /// </summary>
    /// <param name="skinKey">The skin key.</param>
    /// <returns>Returns <c>null</c> if no specific skin could be found.</returns>
    [CanBeNull]
    [Pure]
    ISkin GetSkin(string skinKey);

    /// <summary>
    /// Adds a new <see cref="ISkinBuilder"/> of the type specified by argument <paramref name="skinBuilderType"/>.
    /// </summary>
    /// <param name="skinBuilderKey">The skin builder key.</param>
    /// <param name="skinBuilderType">Type of the skin builder.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created <see cref="ISkinBuilder"/> belongs to.</param>
    /// <returns>The newly created <see cref="ISkinBuilder"/>.</returns>
    /// <exception cref="ArgumentNullException">Argument <paramref name="skinBuilderKey"/> is null.</exception>
    /// <exception cref="ArgumentNullException">Argument <paramref name="targetWorkItem"/> is null.</exception>
    [CanBeNull]
    [ContractAnnotation("skinBuilderKey:null => halt; targetWorkItem:null => halt")]
    ISkinBuilder AddNewSkinBuilder([NotNull]string skinBuilderKey, Type skinBuilderType, [NotNull]UIWorkItem targetWorkItem);

    /// <summary>
    /// Adds a new <see cref="ISkinBuilder"/> of the type specified by generic argument <typeparamref name="TSkinBuilderType"/>.
    /// </summary>
    /// <typeparam name="TSkinBuilderType">The type of controller the type parameter <paramref name="TSkinBuilderType"/>.</typeparam>
    /// <param name="skinBuilderKey">The skin builder key.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem"/> to which the newly created  <see cref="ISkinBuilder" />  belongs to.</param>
    /// <returns>The newly created <see cref="ISkinBuilder"/>.</returns>
    [CanBeNull]
    [ContractAnnotation("skinBuilderKey:null => halt; targetWorkItem:null => halt")]
    TSkinBuilderType AddNewSkinBuilder<TSkinBuilderType>([NotNull]string skinBuilderKey, [NotNull]UIWorkItem targetWorkItem)
      where TSkinBuilderType : ISkinBuilder;

    /// <summary>
    /// Adds a new <see cref="ISkinBuilder" />.
    /// </summary>
    /// <param name="skinBuilderKey">The skin builder key.</param>
    /// <param name="typeCatalogKey">The type catalog key.</param>
    /// <param name="targetWorkItem">The <see cref="UIWorkItem" /> to which the newly created  <see cref="ISkinBuilder" />  belongs to.</param>
    /// <returns>The newly created <see cref="ISkinBuilder"/>.</returns>
    [CanBeNull]
    [ContractAnnotation("targetWorkItem:null => halt; typeCatalogKey:null => halt")]
    ISkinBuilder AddNewSkinBuilder(string skinBuilderKey, [NotNull]string typeCatalogKey, [NotNull]UIWorkItem targetWorkItem);

    /// <summary>
    /// Adds the specified <see cref="ISkinBuilder"/>.
    /// </summary>
    /// <param name="skinBuilder">The skin builder.</param>
    /// <exception cref="ArgumentNullException">Argument <paramref name="skinBuilder"/> is null.</exception>
    [ContractAnnotation("skinBuilder:null => halt")]
    void AddSkinBuilder([NotNull]ISkinBuilder skinBuilder);

    /// <summary>
    /// Adds the new skin builder.
    /// </summary>
    /// <param name="skinBuilderType">Type of the skin builder.</param>
    /// <returns>A new instance of <see cref="ISkinBuilder"/>.</returns>
    [CanBeNull]
    [ContractAnnotation("skinBuilderType:null => halt")]
    ISkinBuilder AddNewSkinBuilder([NotNull]Type skinBuilderType);

    /// <summary>
    /// Adds the specified <see cref="ISkin"/>.
    /// </summary>
    /// <param name="skin">The skin.</param>
    void AddSkin(ISkin skin);

    /// <summary>
    /// Adds a new <see cref="ISkin"/>.
    /// </summary>
    /// <param name="skinKey">The skin key.</param>
    /// <param name="skinPath">The skin path.</param>
    /// <returns>The newly created <see cref="ISkin"/>.</returns>
    [NotNull]
    ISkin AddNewSkin(string skinKey, Uri skinPath);

    /// <summary>
    /// Applies the skin.
    /// </summary>
    /// <param name="itemToApplySkin">The item to apply the skin.</param>
    void ApplySkin([NotNull]object itemToApplySkin);

    /// <summary>
    /// Releases the skin.
    /// </summary>
    /// <param name="itemToReleaseSkin">The item to apply the skin.</param>
    void ReleaseSkin([NotNull]object itemToReleaseSkin);

    /// <summary>
    /// Releases the specified item to release skin.
    /// </summary>
    /// <param name="itemToReleaseSkin">The item to release skin.</param>
    /// <param name="removeOnly">if set to <c>true</c> [remove only].</param>
    void ReleaseSkin([NotNull]object itemToReleaseSkin, bool removeOnly);

    /// <summary>
    /// Finds an existing <see cref="ISkin"/> which matches the provided filter parameter.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> to search for matches in the collection.</param>
    /// <returns>Returns <c>null</c> if no match for the filter could be found in the <see cref="Skins"/> collection.</returns>
    [CanBeNull]
    [ContractAnnotation("match:null => halt")]
    ISkin FindSkin([NotNull]Predicate<ISkin> match);

    /// <summary>
    /// Occurs when [active skin changed].
    /// </summary>
    event EventHandler ActiveSkinChanged;

    /// <summary>
    /// Occurs when [enabled changed].
    /// </summary>
    event EventHandler EnabledChanged;
  }
}
