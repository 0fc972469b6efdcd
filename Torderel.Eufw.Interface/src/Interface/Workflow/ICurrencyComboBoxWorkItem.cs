using System;
using System.Collections.Generic;
using Torderel.Eufw.InternalShares;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Eufw.Interface.Workflow
{
    /// <summary>
    /// Fills a currency combobox, keeps its selection and reports selection changes. Run places the
    /// combobox on the given workspace, so it comes before the other calls.
    /// </summary>
    public interface ICurrencyComboBoxWorkItem
    {
        /// <summary>
        /// Fires when a different currency is selected
        /// </summary>
        event EventHandler<DataEventArgs<string>> selectedItemChanged;

        /// <summary>
        /// Loads all currencies into the combobox
        /// </summary>
        void Run(IWorkspace ws);

        /// <summary>
        /// Reloads all currencies into the combobox
        /// and keeps the current selection if possible
        /// </summary>
        void RefreshComboBox();

        /// <summary>
        /// Same as Run(IWorkspace), but only loads a subset
        /// of all currencies (the list "currencyIsoKeys")
        /// </summary>
        /// <param name="currencyIsoKeys">Contains only those ISO codes
        /// that are shown in the combobox</param>
        void Run(IWorkspace ws, IList<string> currencyIsoKeys);

        /// <summary>
        /// Same as RefreshComboBox(), but only adds
        /// a subset of all currencies (see method Run(IWorkspace, currencyIsoKeys))
        /// </summary>
        /// <param name="currencyIsoKeys">Contains only those ISO codes
        /// that are shown in the combobox</param>
        void RefreshComboBox(IList<string> currencyIsoKeys);

        /// <summary>
        /// Selects the provided currency in the combobox
        /// </summary>
        /// <param name="isoKey">ISO code</param>
        void SetSelectedItem(string isoKey);

        /// <summary>
        /// Adds a currency to the combobox
        /// </summary>
        /// <param name="isoKey">ISO code</param>
        void AddItem(string isoKey);

        /// <summary>
        /// Removes a currency from the combobox
        /// </summary>
        /// <param name="isoKey">ISO code</param>
        void DeleteItem(string isoKey);

        /// <summary>
        /// Moves keyboard focus to the combobox.
        /// </summary>
        void Focus();
    }
}
