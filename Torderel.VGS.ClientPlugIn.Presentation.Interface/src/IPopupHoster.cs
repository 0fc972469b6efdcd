namespace Torderel.VGS.ClientPlugIn.Presentation.Interface
{
    /// <summary>
    /// Interface für das Popup
    /// </summary>
    public interface IPopupHoster
    {
        /// <summary>
        /// Wird aufgerufen wenn das Popup geschlossen wird.
        /// </summary>
        void PopupDeactivated();
    }
}
