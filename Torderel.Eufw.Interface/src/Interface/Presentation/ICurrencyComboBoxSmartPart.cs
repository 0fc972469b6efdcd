using System;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Eufw.Interface.Presentation
{
    /// <summary>
    /// Screen part behind the currency combobox.
    /// </summary>
    public interface ICurrencyComboBoxSmartPart
    {
        /// <summary>
        /// Passes the combobox's key presses on to its listeners.
        /// </summary>
        event EventHandler<KeyEventArgs> keyDown;
    }
}
