using System;
using System.Windows;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Attached_Properties
{
    /// <summary>
    /// ErrorState
    /// </summary>
    public enum ErrorState
    {
        /// <summary>
        /// State is OK
        /// </summary>
        None,
        /// <summary>
        /// Information
        /// </summary>
        Information,
        /// <summary>
        /// Warning
        /// </summary>
        Warning,
        /// <summary>
        /// Error
        /// </summary>
        Error
    }

    /// <summary>
    /// ErrorProviderProperties
    /// </summary>
    public static class ErrorProviderProperties
    {
        /// <summary>
        /// The state property
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached(
            "State", typeof (ErrorState), typeof (ErrorProviderProperties),
            new UIPropertyMetadata(ErrorState.None));

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>the state</returns>
        /// <exception cref="System.ArgumentNullException">obj</exception>
        public static ErrorState GetState(DependencyObject obj)
        {
            // Checked before GetValue so that a null argument raises ArgumentNullException naming
            // the parameter, rather than a NullReferenceException.
            if (obj == null)
                throw new ArgumentNullException("obj");
            // When State was never set on obj, this returns the registered default,
            // ErrorState.None, so an unmarked control reads as being in the OK state.
            return (ErrorState)obj.GetValue(StateProperty);
        }

        /// <summary>
        /// Sets the state.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="System.ArgumentNullException">obj</exception>
        public static void SetState(DependencyObject obj, ErrorState value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            // The value is stored on obj itself, so each control keeps its own state apart from
            // any other control.
            obj.SetValue(StateProperty, value);
        }
    }
}
