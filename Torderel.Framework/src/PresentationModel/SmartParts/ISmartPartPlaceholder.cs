namespace Torderel.Framework.PresentationModel.SmartParts
{
  /// <summary>
  /// ISmartPartHost is a marker interface for for types reserved for holding ISmartPart instances.
  /// </summary>
  /// <remarks>
  /// This interface should be implemented by those user interface types that are reserved for holding/displaying
  /// SmartPart instances. For example this might be a Form or some sort of UI container.
  /// </remarks>
  public interface ISmartPartPlaceholder
  {
    /// <summary>
    /// Gets or sets the name of the <see cref="ISmartPart" /> that is held or displayed.
    /// </summary>
    /// <value>The name of the <see cref="ISmartPart" />.</value>
    string SmartPartName { get; set; }

    /// <summary>
    /// Gets or sets the object instance the ISmartPartHost implements.
    /// </summary>
    /// <value>The hosted <see cref="ISmartPart" /> instance.</value>
    /// <remarks>
    /// This property allows the framework to pass new or strip off existing <see cref="ISmartPart" />
    /// instances from the host instance.
    /// </remarks>
    object SmartPart { get; set; }
  }
}
