using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using System.Data;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard step without validation; it only hands its data set to its screen.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage5WorkItem")]
    [ActionContext("WorkItem")]
    public class ZgvPage5WorkItem : RaltevanWorkItemBase
    {
        [InjectionConstructor]
        public ZgvPage5WorkItem()
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // dispose managed resources
                SmartPartPage = null;
            }
            base.Dispose(disposing);
        }

        public ISmartPart SmartPartPage { get; private set; }
        public DataSet DataSetValues { private get; set; }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage5WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage5WorkItem: RunWizardPage");

            // The data set is passed only with four or more tables; otherwise the screen opens
            // without it in State.
            if (DataSetValues != null && DataSetValues.Tables.Count > 3)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage5Params"] = DataSetValues;
            }

            // create & show the SmartPart
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage5SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage5SmartPart", this);
        }
    }
}
