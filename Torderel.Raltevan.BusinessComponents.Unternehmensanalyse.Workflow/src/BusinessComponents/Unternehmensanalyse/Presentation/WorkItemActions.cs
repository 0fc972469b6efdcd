using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>The views' way of running their work item's actions.</summary>
    internal static class WorkItemActions
    {
        /// <summary>The views' output actions (print, Word, PDF, document management): their buttons' names and texts, the action keys.</summary>
        internal static readonly (string Button, string Text, string Action)[] Outputs =
        {
            ("btnDrucken", "Drucken", "Torderel.Raltevan.Common.Drucken"),
            ("btnWord", "Word", "Torderel.Raltevan.Common.Weitergeben"),
            ("btnPdf", "PDF", "Torderel.Raltevan.Common.Exportieren"),
            ("btnDokumentenverwaltung", "Dokumentenverwaltung", "Torderel.Raltevan.Common.Dokumentenverwaltung"),
        };

        /// <summary>Whether the work item's action of the key may run now (as its status says).</summary>
        internal static bool Executable(UIWorkItem workItem, string actionKey)
        {
            IAction action = workItem?.Services.Get<IActionManager>()?.GetAction(actionKey);
            action?.QueryStatus();
            return action?.Status?.Executable == true;
        }

        /// <summary>
        /// Runs the work item's action of the key; given data, it is the action's parameter (from the source) while the
        /// action runs. Nothing runs without the work item's action manager.
        /// </summary>
        internal static void Execute(UIWorkItem workItem, string actionKey, object source, object data)
        {
            IActionManager actionManager = workItem?.Services.Get<IActionManager>();
            if (actionManager == null)
            {
                return;
            }

            ActionParameter parameter = data == null ? null : actionManager.AddNewActionParameter(actionKey, source, null, data);
            try
            {
                actionManager.GetAction(actionKey)?.Execute();
            }
            finally
            {
                if (parameter != null)
                {
                    actionManager.RemoveActionParameter(parameter);
                }
            }
        }
    }
}
