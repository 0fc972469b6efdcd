using System.Windows;
using System.Windows.Threading;
using Torderel.Framework.PlugInModel;
using Torderel.VGS.BusinessCore.Interface;

namespace Torderel.VGS.BusinessCore.Wpf
{
    /// <summary>
    /// Implements the message show manager on the wpf layer.
    /// </summary>
    [Service(typeof(IMessageShowManager))]
    public class MessageShowManager : IMessageShowManager
    {
        /// <inheritdoc />
        public void ShowInstanceCompleted(object checklist, object window, IBusinessController businessController)
        {
            // Queued asynchronously on the UI thread, so this method returns before the user
            // answers.
            Application.Current.Dispatcher.BeginInvoke(
                new System.Action(
                    () =>
                    {
                        // The counter stays raised while the modal message is open; it is restored
                        // whether or not the checklist is removed.
                        businessController.OpenDialogCount++;
                        var answer = businessController.VgsMessageManager.Show(
                            "PCV00004",
                            "Checkliste vollständig abgearbeitet.\nWollen Sie die Checkliste schließen?",
                            "Checkliste schließen",
                            "YesNo",
                            "Question",
                            window);
                        // Only an explicit "Yes" closes the checklist; a null or empty answer
                        // leaves it open.
                        if (answer != null && answer.Count > 0 && (string)answer[0] == "Yes")
                        {
                            businessController.RemoveData(checklist);
                        }

                        businessController.OpenDialogCount--;
                    }),
                DispatcherPriority.DataBind);
        }
    }
}
