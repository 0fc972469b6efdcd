namespace Torderel.Framework.PresentationModel.SmartParts
{
  using Torderel.Framework.Diagnostics;

  /// <summary>
  /// Defines methods for SmartParts to get activated and deactivated.
  /// </summary>
  [PublicApi]
  public interface ISmartPartActivation
  {
    /// <summary>
    /// A SmartPart has been activated.
    /// </summary>
    /// <param name="sender">Sender instance.</param>
    /// <param name="e">event arguments.</param>
    void Activate(object sender, SmartPartActivationEventArgs e);

    /// <summary>
    /// A SmartPart has been deactivated.
    /// </summary>
    /// <param name="sender">Sender instance.</param>
    /// <param name="e">event arguments.</param>
    void Deactivated(object sender, SmartPartDeactivationEventArgs e);
  }
}
