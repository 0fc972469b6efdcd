namespace Torderel.Framework.PresentationModel.StatusBars
{
  using Torderel.Framework.Collections;
  using Torderel.Framework.Diagnostics;
  using Torderel.Framework.PresentationModel.SmartParts;

  /// <summary>
  /// Represents the contract implemented by a StatusBarPanel.
  /// </summary>
  public interface IStatusBarPanel : IKeyedObject
  {
    /// <summary>
    /// Gets the status bar.
    /// </summary>
    /// <value>The status bar.</value>
    IStatusBar StatusBar { get; }

    /// <summary>
    /// Gets the platform/runtime specific object.
    /// </summary>
    /// <value>The platform/runtime specific object.</value>
    object PlatformObject { get; }

    /// <summary>
    /// Gets the panel template.
    /// </summary>
    /// <value>The panel template.</value>
    IStatusBarPanelTemplate PanelTemplate { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is attached to its template.
    /// </summary>
    /// <value><c>true</c> if this instance is attached to its template otherwise <c>false</c>.</value>
    bool IsAttachedToTemplate { get; set; }

    /// <summary>
    /// Gets or sets the size mode of the panel.
    /// </summary>
    /// <value>The size mode of the panel.</value>
    StatusBarPanelSizingMode SizingMode { get; set; }

    /// <summary>
    /// Gets or sets the width of the panel.
    /// </summary>
    /// <value>The width of the panel.</value>
    int Width { get; set; }

    /// <summary>
    /// Gets or sets the text.
    /// </summary>
    /// <value>The text.</value>
    string Text { get; set; }

    /// <summary>
    /// Gets or sets the tool tip text.
    /// </summary>
    /// <value>The tool tip text.</value>
    string ToolTipText { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="IStatusBarPanel"/> is visible.
    /// </summary>
    /// <value>
    /// <c>true</c> if visible; otherwise, <c>false</c>.
    /// </value>
    bool Visible { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="IStatusBarPanel"/> is enabled.
    /// </summary>
    /// <value>
    /// <c>true</c> if enabled; otherwise, <c>false</c>.
    /// </value>
    bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="IStatusBarPanel"/> is checked.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is checked; otherwise, <c>false</c>.
    /// </value>
    bool IsChecked { get; set; }

    /// <summary>
    /// Show a workspace using default settings.
    /// </summary>
    /// <param name="smartPart">Smart Part to show.</param>
    /// <exception cref="ArgumentNullException"><paramref name="smartPart"/> is <c>null</c>.</exception>
    [ContractAnnotation("smartPart:null => halt")]
    void Show([NotNull]ISmartPart smartPart);
  }
}
