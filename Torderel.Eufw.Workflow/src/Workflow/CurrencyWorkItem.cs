using Torderel.Eufw.Interface.Workflow;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Interop.DVEuFwWkMain003;

namespace Torderel.Eufw.Workflow
{
    /// <summary>
    /// The currency list (currency table): shows all currencies modally and lets the user choose the active ones,
    /// which the currency lists and comboboxes offer afterwards.
    /// </summary>
    [WorkItem("Torderel.Eufw.Workflow.CurrencyWorkItem")]
    public class CurrencyWorkItem : UIWorkItem, ICurrencyListWorkItem
    {
        private DVFWWaehrungen currencies = new DVFWWaehrungenClass();

        /// <summary>
        /// Shows the list when the work item is run and terminates it once the dialog is closed.
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunCurrencyListModalDialog();
            Terminate();
        }

        public void RunCurrencyListModalDialog()
        {
            currencies.ShowDialog();
        }
    }
}
