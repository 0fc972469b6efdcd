/*
 * Carries the WinForms Binding whose control was validated and whether validation succeeded; both
 * values are fixed at construction.
 */
namespace Torderel.Framework.Windows.Controls.ExtenderProviders
{
    using System;
    using System.Windows.Forms;

    /// <summary>Tells that a bound control's value was validated.</summary>
    public class BindingValidatedEventArgs : EventArgs
    {
        public BindingValidatedEventArgs(Binding binding, bool isValid)
        {
            this.Binding = binding;
            this.IsValid = isValid;
        }

        public Binding Binding { get; }

        public bool IsValid { get; }
    }
}
