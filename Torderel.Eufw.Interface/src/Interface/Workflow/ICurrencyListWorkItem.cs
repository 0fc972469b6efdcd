using Torderel.Eufw.InternalShares;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Eufw.Interface.Workflow
{
    /// <summary>
    /// Opens the currency list dialog.
    /// </summary>
    public interface ICurrencyListWorkItem
    {
        /// <summary>
        /// Shows the list modally, so this call returns only after the dialog is closed.
        /// </summary>
        void RunCurrencyListModalDialog();
    }
}
