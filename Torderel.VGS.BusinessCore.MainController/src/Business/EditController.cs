namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System.Collections.Generic;
    using System.Linq;

    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.RuleSets;

    /// <summary>
    /// Edit functions of the checklist view on the selected activities: whether one may run is
    /// decided by the EditCanExecute rule set; running it changes the activity list of the
    /// process or instance being edited.
    /// </summary>
    public class EditController
    {
        private readonly RuleExecuter ruleExecuter;

        public EditController(WorkItem workItem)
        {
            this.ruleExecuter = new RuleExecuter(workItem);
            this.SelectedActivities = new List<IActivityBase>();
        }

        /// <summary>
        /// The process or instance being edited.
        /// </summary>
        public object Container { get; set; }

        /// <summary>The edit element (e.g. rich text editor) that has the focus.</summary>
        public Interfaces.IUiElementEdit ActiveEditElement { get; set; }

        public IList<IActivityBase> SelectedActivities { get; set; }

        public bool ReadOnly { get; set; }

        public bool CanExecuteEditFunction(Edit edit)
        {
            var canExecute = new EditCanExecute(this.SelectedActivities) { EditFunction = edit, ReadOnly = this.ReadOnly };
            this.ruleExecuter.Execute(canExecute);
            return canExecute.ReturnCanExecute;
        }

        /// <summary>
        /// New inserts an empty activity after the selected one, Delete removes the selected ones
        /// with their children; the activities are renumbered afterwards.
        /// </summary>
        public void ExecuteEditFunction(Edit edit)
        {
            if (!this.CanExecuteEditFunction(edit))
            {
                return;
            }

            var selected = this.SelectedActivities.FirstOrDefault();
            switch (edit)
            {
                case Edit.New:
                    var activity = this.Container is IInstance ? new ActivityInstance { IsIndividuell = true } : new ActivityBase();
                    activity.ActivityEbene = selected?.ActivityEbene ?? 1;
                    activity.ActivityType = ActivityType.Container;
                    activity.ActivityModifyAction = "Insert";
                    this.Insert(selected, activity);
                    break;
                case Edit.Delete:
                    foreach (var item in this.SelectedActivities.ToList())
                    {
                        this.Remove(item);
                    }

                    break;
                default:
                    return;
            }

            this.Recalc();
        }

        private void Insert(IActivityBase after, IActivityBase activity)
        {
            (this.Container as IProcess)?.Insert(after, activity);
            (this.Container as IInstance)?.Insert(after, activity);
        }

        private void Remove(IActivityBase activity)
        {
            (this.Container as IProcess)?.Remove(activity);
            (this.Container as IInstance)?.Remove(activity);
        }

        private void Recalc()
        {
            (this.Container as IProcess)?.RecalcActivities();
            (this.Container as IInstance)?.RecalcActivities();
        }
    }
}
