using System;
using System.Windows;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Attached_Properties
{
    /// <summary>
    /// ExpanderProperties
    /// </summary>
    public static class ExpanderProperties
    {
        /// <summary>
        /// Toggle Visibility Dependency Property
        /// </summary>
        public static readonly DependencyProperty ToggleVisibilityProperty =
            DependencyProperty.RegisterAttached("ToggleVisibility", typeof(Visibility), typeof(ExpanderProperties),
            new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Small Dependency Property
        /// </summary>
        public static readonly DependencyProperty SmallProperty =
            DependencyProperty.RegisterAttached("Small", typeof(bool), typeof(ExpanderProperties));

        /// <summary>
        /// Gets the toggle visibility.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>the toggle visibility</returns>
        /// <exception cref="ArgumentNullException">obj</exception>
        public static Visibility GetToggleVisibility(DependencyObject obj)
        {
            // Same guard as in the other accessors: a null argument raises ArgumentNullException
            // naming the parameter instead of failing inside GetValue.
            if (obj == null)
                throw new ArgumentNullException("obj");
            // An element without a value set returns Visibility.Visible, so the toggle shows
            // unless an element hides it explicitly.
            return (Visibility)obj.GetValue(ToggleVisibilityProperty);
        }

        /// <summary>
        /// Sets the toggle visibility.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="ArgumentNullException">obj</exception>
        public static void SetToggleVisibility(DependencyObject obj, Visibility value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            // The value overrides the Visible default for this element only.
            obj.SetValue(ToggleVisibilityProperty, value);
        }

        /// <summary>
        /// Gets the small flag.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>the small flag</returns>
        /// <exception cref="ArgumentNullException">obj</exception>
        public static bool GetSmall(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            // SmallProperty is registered without metadata, so an element it was never set on
            // returns false, the default for bool.
            return (bool)obj.GetValue(SmallProperty);
        }

        /// <summary>
        /// Sets the small flag.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="ArgumentNullException">obj</exception>
        public static void SetSmall(DependencyObject obj, Visibility value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            obj.SetValue(SmallProperty, value == Visibility.Visible);
        }
    }
}
