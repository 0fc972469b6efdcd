using Torderel.Eufw.InternalShares;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using System;
using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Interface.Workflow
{
    /// <summary>
    /// Lets the user choose a foreign currency, whether the value is in base currency, and an
    /// exchange rate. Run places the controls on the given workspace, so it comes before any
    /// events. The three events can also fire from RefreshDialog, not only from user input, so
    /// handlers should not assume a user action.
    /// </summary>
    public interface ISelectCurrencyWorkItem
    {
        /// <summary>
        /// Fires when the user selects a different foreign currency.
        /// 
        /// Also fires when the WorkItem is updated with the Method
        /// RefreshDialog() and there was a change in the foreign currency
        /// </summary>
        event EventHandler<DataEventArgs<string>> ForeignCurrencyChanged;

        /// <summary>
        /// Fires when the user selects or unselects the checkbox
        /// "value is in base currency?".
        /// 
        /// Also fires when the WorkItem is updated with the Method
        /// RefreshDialog() and this checkbox has changed
        /// </summary>
        event EventHandler<DataEventArgs<bool>> InBaseCurrencyChanged;

        /// <summary>
        /// Fires when the user changes the exchange rate.
        /// No event is triggered when the checkbox "value is in base currency?"
        /// is chosen!
        /// 
        /// Also fires when the WorkItem is updated with the Method
        /// RefreshDialog() and the exchange rate has changed
        /// </summary>
        event EventHandler<DataEventArgs<ExchangeRate>> ExchangeRateChanged;

        /// <summary>
        /// Starts the WorkItem with the provided SmartPart for the ComboBoxes.
        /// </summary>
        /// <param name="ws">Workspace on which the ControlSmartPart are placed</param>
        /// <param name="param">params which are selected in the dialog</param>
        void Run(IWorkspace ws, SelectCurrencyParams param);
    }
}
