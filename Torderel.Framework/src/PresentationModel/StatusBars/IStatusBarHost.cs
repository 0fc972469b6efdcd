namespace Torderel.Framework.PresentationModel.StatusBars
{
  using System;
  using System.Collections.ObjectModel;
  using Torderel.Framework.Collections;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Represents the contract implemented by a StatusBarHost.
  /// </summary>
  public interface IStatusBarHost : IKeyedObject
  {
    /// <summary>
    /// Gets the hosting container.
    /// </summary>
    /// <value>The hosting container.</value>
    /// <remarks>This property should be used to document that potential hosting container.</remarks>
    object HostingContainer { get; }

    /// <summary>
    /// Gets the manager.
    /// </summary>
    /// <value>The manager.</value>
    IStatusBarManager Manager { get; }

    /// <summary>
    /// Gets the platform/runtime specific object.
    /// </summary>
    /// <value>The platform/runtime specific object.</value>
    object PlatformObject { get; }

    /// <summary>
    /// Gets the panel templates available to the host.
    /// </summary>
    /// <value>The panel templates available to the host.</value>
    [NotNull]
    ReadOnlyCollection<IStatusBarPanelTemplate> PanelTemplates { get; }

    /// <summary>
    /// Gets the status bars.
    /// </summary>
    /// <value>The status bars.</value>
    [NotNull]
    ReadOnlyCollection<IStatusBar> StatusBars { get; }

    /// <summary>
    /// Adds a new status bar.
    /// </summary>
    /// <param name="statusBarName">Name of the status bar.</param>
    /// <returns>A newly created object of type <see cref="IStatusBar"/>.</returns>
    [NotNull]
    IStatusBar AddNewStatusBar(string statusBarName);

    /// <summary>
    /// Adds a new status bar.
    /// </summary>
    /// <param name="statusBarKey">Name of the status bar.</param>
    /// <param name="statusBarName">Name of the status bar.</param>
    /// <returns>A newly created object of type <see cref="IStatusBar"/>.</returns>
    [NotNull]
    IStatusBar AddNewStatusBar(string statusBarKey, string statusBarName);

    /// <summary>
    /// Finds all StatusBars which satisfies the provided <see cref="Predicate{T}"/>.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <returns>Collection of  <see cref="ReadOnlyCollection{T}"/> otherwise if no matching item was found it is an empty collection.</returns>
    [NotNull]
    [ContractAnnotation("match:null => halt")]
    ReadOnlyCollection<IStatusBar> FindAllStatusBars([NotNull]Predicate<IStatusBar> match);

    /// <summary>
    /// Finds the first StatusBar which satisfies the provided <see cref="Predicate{T}"/>.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <returns>The IStatusBar if found; otherwise the <c>null</c> reference.</returns>
    [CanBeNull]
    [ContractAnnotation("match:null => halt")]
    IStatusBar FindStatusBar([NotNull]Predicate<IStatusBar> match);

    /// <summary>
    /// Gets the status bar.
    /// </summary>
    /// <param name="statusBarKey">Key of the status bar.</param>
    /// <returns>The <see cref="IStatusBar"/> for the specified name or <c>null</c>.</returns>
    [CanBeNull]
    IStatusBar GetStatusBar(string statusBarKey);

    /// <summary>
    /// Removes the status bar with the specified key.
    /// </summary>
    /// <param name="statusBarKey">Key of the status bar to remove.</param>
    [ContractAnnotation("statusBarKey:null => halt")]
    void RemoveStatusBar([NotNull]string statusBarKey);

    /// <summary>
    /// Removes the status bar.
    /// </summary>
    /// <param name="statusBar">Instance of the <see cref="IStatusBar"/> to remove.</param>
    [ContractAnnotation("statusBar:null => halt")]
    void RemoveStatusBar([NotNull]IStatusBar statusBar);

    /// <summary>
    /// Adds a new pane template of the specified style.
    /// </summary>
    /// <param name="panelStyle">The pane style.</param>
    /// <returns>The <see cref="IStatusBarPanelTemplate"/>.</returns>
    [NotNull]
    IStatusBarPanelTemplate AddNewPanelTemplate(StatusBarPanelStyle panelStyle);

    /// <summary>
    /// Adds a new pane template of the specified style.
    /// </summary>
    /// <param name="panelTemplateKey">The key of the panel to create.</param>
    /// <param name="panelStyle">Style of the panel to create.</param>
    /// <returns>The new panel template.</returns>
    [NotNull]
    [ContractAnnotation("panelTemplateKey:null => halt")]
    IStatusBarPanelTemplate AddNewPanelTemplate([NotNull]string panelTemplateKey, StatusBarPanelStyle panelStyle);

    /// <summary>
    /// Finds all PanelTemplates which satisfies the provided <see cref="Predicate{T}"/>.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <returns>Collection of  <see cref="ReadOnlyCollection{T}"/> otherwise if no matching item was found it is an empty collection.</returns>
    [NotNull]
    [ContractAnnotation("match:null => halt")]
    ReadOnlyCollection<IStatusBarPanelTemplate> FindAllPanelTemplates([NotNull]Predicate<IStatusBarPanelTemplate> match);

    /// <summary>
    /// Finds the first PanelTemplate which satisfies the provided <see cref="Predicate{T}"/>.
    /// </summary>
    /// <param name="match">The <see cref="Predicate{T}"/> delegate used for the search.</param>
    /// <returns>The <see cref="IStatusBarPanelTemplate"/> if found; otherwise the <c>null</c> reference.</returns>
    [CanBeNull]
    [ContractAnnotation("match:null => halt")]
    IStatusBarPanelTemplate FindPanelTemplate([NotNull]Predicate<IStatusBarPanelTemplate> match);

    /// <summary>
    /// Gets the panel template.
    /// </summary>
    /// <param name="panelTemplateKey">The key of the panel template to retrieve.</param>
    /// <returns>The <see cref="IStatusBarPanelTemplate"/> with the specified key or <c>null</c>.</returns>
    [CanBeNull]
    IStatusBarPanelTemplate GetPanelTemplate(string panelTemplateKey);

    /// <summary>
    /// Removes the panel template.
    /// </summary>
    /// <param name="panelTemplateKey">The key of the panel template to remove.</param>
    [ContractAnnotation("panelTemplateKey:null => halt")]
    void RemovePanelTemplate([NotNull]string panelTemplateKey);

    /// <summary>
    /// Removes the panel template.
    /// </summary>
    /// <param name="panelTemplate">The <see cref="IStatusBarPanelTemplate"/> to remove.</param>
    [ContractAnnotation("panelTemplate:null => halt")]
    void RemovePanelTemplate([NotNull]IStatusBarPanelTemplate panelTemplate);

    /// <summary>
    /// Attaches the specified <see cref="IStatusBar"/>.
    /// </summary>
    /// <param name="hostingContainer">The hosting container.</param>
    /// <remarks>If "hostingContainer" is null, the host is detached.</remarks>
    void Attach(object hostingContainer);

    /// <summary>
    /// Detaches StatusBar from the hosting container.
    /// </summary>
    /// <returns>The previously hosting container as an instance of <see cref="Object"/>.</returns>
    object Detach();

    /// <summary>
    /// Begins the update of this instance including all items it contains.
    /// </summary>
    void BeginUpdate();

    /// <summary>
    /// Ends the update of this instance including all items it contains.
    /// </summary>
    void EndUpdate();

    /// <summary>
    /// Ends the update of this instance including all items it contains.
    /// </summary>
    /// <param name="invalidate">if set to <c>true</c> all items will be refreshed.</param>
    void EndUpdate(bool invalidate);

    /// <summary>
    /// Gets a value indicating whether this instance is updating.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is updating; otherwise, <c>false</c>.
    /// </value>
    bool IsUpdating { get; }
  }
}
