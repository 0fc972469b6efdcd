namespace Torderel.Framework.PresentationModel.SmartParts
{
  /// <summary>
  /// Information about SmartPart.
  /// </summary>
  public interface ISmartPartInfo
  {
    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <value>The description.</value>
    string Description { get; set; }

    /// <summary>
    /// Gets the title.
    /// </summary>
    /// <value>The title.</value>
    string Title { get; set; }
  }
}
