using Torderel.Framework.ConfigurationModel;


namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// Provides a mechanism to hook in the handling of the activation of controls.
    /// </summary>
    public interface IControlActivationHook
    {
        /// <summary>
        /// Handles the entering of the control.
        /// </summary>
        bool HandleControlEnter(Torderel.Framework.PresentationModel.UIWorkItem workItem, object control);

        /// <summary>
        /// Handles the leaving of the control.
        /// </summary>
        bool HandleControlLeave(Torderel.Framework.PresentationModel.UIWorkItem workItem, object control);
    }
}
