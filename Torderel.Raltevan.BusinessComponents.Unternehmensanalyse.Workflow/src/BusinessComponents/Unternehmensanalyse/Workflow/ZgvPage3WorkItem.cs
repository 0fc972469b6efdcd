using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Tracer = Torderel.Framework.Diagnostics.Tracer;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard step that requires two non-negative numbers in the first row of table 1.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage3WorkItem")]
    [ActionContext("WorkItem")]
    public class ZgvPage3WorkItem : RaltevanWorkItemBase
    {
        [InjectionConstructor]
        public ZgvPage3WorkItem()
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
        public DataSet DataSetVariables { private get; set; }

        public bool Validate()
        {
            // Any missing table, row or column falls through to the error message and false.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 1)
            {
                DataTable table = DataSetVariables.Tables[1];
                if (table?.Rows != null && table.Rows.Count > 0 && table.Columns.Count > 2)
                {
                    DataRow row = table.Rows[0];
                    // A cell that holds DBNull or is not an int falls through to the error message
                    // and false.
                    if (row != null && (row[0] is int && (int)row[0] >= 0 && row[1] is int && (int)row[1] >= 0))
                    {
                        return true;
                    }
                }
            }

            (Parent as ZgvWizardWorkItem)?.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071", null, "");

            return false;
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenZgv")]
        public void OnDatenHolenEnd()
        {
            // Refresh only runs when the parent is a ZgvWizardWorkItem; otherwise the action is
            // ignored.
            ZgvWizardWorkItem wizardWorkItem = Parent as ZgvWizardWorkItem;

            if (wizardWorkItem != null)
            {
                wizardWorkItem.UpdateAfterDatenholen();
                // Stored again after the parent update so the screen picks up the data set once it
                // is fetched.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage3Params"] = DataSetVariables;
            }
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage3WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "ZgvPage3WorkItem: RunWizardPage");

            // One table is enough here to hand the data set to the screen.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage3Params"] = DataSetVariables;
            }

            // create & show the SmartPart
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage3SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage3SmartPart", this);
        }
    }
}
