namespace Torderel.Framework.PresentationModel.StatusBars
{
  using System;
  using System.Collections.ObjectModel;
  using Torderel.Framework.Collections;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Represents the contract implemented by a StatusBar.
  /// </summary>
  public interface IStatusBar : IKeyedObject
  {
    /// <summary>
    /// Gets the <see cref="IStatusBarHost"/>.
    /// </summary>
    /// <value>The associated <see cref="IStatusBarHost"/>.</value>
    IStatusBarHost Host { get; }

    /// <summary>
    /// Gets the platform/runtime specific object.
    /// </summary>
    /// <value>The platform/runtime specific object.</value>
    object PlatformObject { get; }

    /// <summary>
    /// Gets the unique name of this instance.
    /// </summary>
    /// <value>The unique name of this instance.</value>
    string Name { get; }

    /// <summary>
    /// Gets or sets value which is used to determine if the bar is currently visible.
    /// </summary>
    /// <value>If <c>true</c>, bar is displayed; otherwise it is set to hidden state.</value>
    bool Visible { get; set; }

    /// <summary>
    /// Gets or sets the dock style.
    /// </summary>
    /// <value>The dock style.</value>
    StatusBarDockStyle Dock { get; set; }

    /// <summary>
    /// Gets the panels.
    /// </summary>
    /// <value>The panels.</value>
    [NotNull]
    ReadOnlyCollection<IStatusBarPanel> Panels { get; }

    /// <summary>
    /// Adds a new panel to the end of the panels collection.
    /// </summary>
    /// <param name="panelTemplate">The panel template to use.</param>
    /// <returns>Newly created <see cref="IStatusBarPanel"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="panelTemplate"/> is <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("panelTemplate:null => halt")]
    IStatusBarPanel AddNewPanel([NotNull]IStatusBarPanelTemplate panelTemplate);

    /// <summary>
    /// Adds a new panel to the end of the collection.
    /// </summary>
    /// <param name="panelKey">Name of the panel.</param>
    /// <param name="panelTemplate">The panel template to use.</param>
    /// <returns>Newly created and added <see cref="IStatusBarPanel"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="panelKey"/> is <c>null</c>.</exception>
    /// <exception cref="ArgumentNullException"><paramref name="panelTemplate"/> is <c>null</c>.</exception>
    [NotNull]
    [ContractAnnotation("panelKey:null => halt; panelTemplate:null => halt")]
    IStatusBarPanel AddNewPanel([NotNull]string panelKey, [NotNull]IStatusBarPanelTemplate panelTemplate);

    /// <summary>
    /// Finds all Panels which satisfies the provided <see cref="Predicate{T}"/>.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <returns>Collection of  <see cref="ReadOnlyCollection{T}"/> otherwise if no matching item was found it is an empty collection.</returns>
    [PureAttribute]
    [NotNull]
    [ContractAnnotation("match:null => halt")]
    ReadOnlyCollection<IStatusBarPanel> FindAllPanels([NotNull]Predicate<IStatusBarPanel> match);

    /// <summary>
    /// Finds the first Panel which satisfies the provided <see cref="Predicate{T}"/>.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <returns>The <see cref="IStatusBarPanel"/> if found; otherwise the <c>null</c> reference.</returns>
    [CanBeNull]
    [ContractAnnotation("match:null => halt")]
    [PureAttribute]
    IStatusBarPanel FindPanel([NotNull]Predicate<IStatusBarPanel> match);

    /// <summary>
    /// Gets a <see cref="IStatusBarPanel"/> provided the key.
    /// </summary>
    /// <param name="panelKey">The key of the panel to retrieve.</param>
    /// <returns>The <see cref="IStatusBarPanel"/> if found; otherwise the <c>null</c> reference.</returns>
    [CanBeNull]
    [ContractAnnotation("panelKey:null => halt")]
    [PureAttribute]
    IStatusBarPanel GetPanel([NotNull]string panelKey);

    /// <summary>
    /// Removes from the collection.
    /// </summary>
    /// <param name="panelKey">The key of the panel to remove.</param>
    [ContractAnnotation("panelKey:null => halt")]
    void RemovePanel([NotNull]string panelKey);

    /// <summary>
    /// Removes from the collection.
    /// </summary>
    /// <param name="panel">The instance of a panel to remove.</param>
    [ContractAnnotation("panel:null => halt")]
    void RemovePanel([NotNull]IStatusBarPanel panel);
  }
}
