using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>The views' way of running their work item's actions.</summary>
    internal static class WorkItemActions
    {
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
