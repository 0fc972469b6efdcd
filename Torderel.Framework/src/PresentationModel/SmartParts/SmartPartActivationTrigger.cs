namespace Torderel.Framework.PresentationModel.SmartParts
{
  /// <summary>
  /// Describes which component triggered the activation event of the <see cref="ISmartPart"/>.
  /// </summary>
  public enum SmartPartActivationTrigger
  {
    /// <summary>
    /// The activation of the <see cref="ISmartPart"/> was trigged by the <c>ActivateForm</c>.
    /// </summary>
    Form,

    /// <summary>
    /// The activation of the <see cref="ISmartPart"/> was trigged by the <c>ActivateSmartPart</c>.
    /// </summary>
    SmartPart
  }
}
