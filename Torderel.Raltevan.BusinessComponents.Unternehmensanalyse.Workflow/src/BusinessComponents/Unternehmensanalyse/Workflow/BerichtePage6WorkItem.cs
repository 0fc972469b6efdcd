using System.Data;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard page 6: passes its data set to its smart part without validation.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage6WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage6WorkItem : RaltevanWorkItemBase
    {
        #region Konstruktor/Destructor

        [InjectionConstructor]
        public BerichtePage6WorkItem()
        {
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed) { }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties
        public ISmartPart SmartPartPage { get; private set; }
        public DataSet DataSetVariables { private get; set; }
        #endregion

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage6WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage6WorkItem: RunWizardPage");
            // The state must be written before AddNewSmartPart, since the smart part reads it when
            // created.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 0)
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage6Params"] = DataSetVariables;
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage6SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage6SmartPart",
                this);
        }
    }
}
