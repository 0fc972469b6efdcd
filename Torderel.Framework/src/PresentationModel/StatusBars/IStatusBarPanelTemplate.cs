namespace Torderel.Framework.PresentationModel.StatusBars
{
  using System.ComponentModel;
  using System.Drawing;
  using Torderel.Framework.Collections;
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Represents the contract implemented by the template for a StatusBarPanel.
  /// </summary>
  public interface IStatusBarPanelTemplate : IKeyedObject, INotifyPropertyChanged
  {
    /// <summary>
    /// Gets the platform/runtime specific object.
    /// </summary>
    /// <value>The platform/runtime specific object.</value>
    [CanBeNull]
    object PlatformObject { get; }

    /// <summary>
    /// Gets the host.
    /// </summary>
    /// <value>The host.</value>
    IStatusBarHost Host { get; }

    /// <summary>
    /// Gets the panel style.
    /// </summary>
    /// <value>The panel style.</value>
    StatusBarPanelStyle PanelStyle { get; }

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
    /// Gets or sets the image.
    /// </summary>
    /// <value>The image.</value>
    Image Image { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="IStatusBarPanelTemplate"/> is visible.
    /// </summary>
    /// <value>
    /// <c>true</c> if visible; otherwise, <c>false</c>.
    /// </value>
    bool Visible { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="IStatusBarPanelTemplate"/> is enabled.
    /// </summary>
    /// <value>
    /// <c>true</c> if enabled; otherwise, <c>false</c>.
    /// </value>
    bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="IStatusBarPanelTemplate"/> is checked.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is checked; otherwise, <c>false</c>.
    /// </value>
    bool IsChecked { get; set; }

    /// <summary>
    /// Performs this instance.
    /// </summary>
    void Perform();
  }
}
