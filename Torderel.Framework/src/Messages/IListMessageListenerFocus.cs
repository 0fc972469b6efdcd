using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Focus interface for IListMessageListener.    
    /// </summary>
    public interface IListMessageListenerFocus : IFocus
    {
        /// <summary>
        /// Checks whether focus change is possible.    
        /// </summary>
        /// <param name="focusControl">Required focus control.</param>
        /// <returns>True if focus change is possible.</returns>
        bool CanFocusChange(MessageFocusableControl focusControl);

        /// <summary>
        /// Changes focus state of a given control.    
        /// </summary>
        /// <param name="focusControl">Required focus control.</param>
        /// <param name="focusStatus">Status of focus.</param>
        void ChangeFocusControl(MessageFocusableControl focusControl, ControlFocusStatus focusStatus);
    }
}
