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
    /// Wizard page 4: shows report options and forwards check box changes to the wizard.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage4WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage4WorkItem : RaltevanWorkItemBase
    {
        #region Konstruktor/Destructor

        [InjectionConstructor]
        public BerichtePage4WorkItem()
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

        /// <summary>
        /// The action name differs from the other pages; the smart part must raise exactly this
        /// name.
        /// </summary>
        [ActionTarget("PHA_TestCheckBerichteAktualisieren")]
        public void OnRadioPropertyChanged()
        {
            if (Parent != null)
            {
                var parent = Parent as BerichteWizardWorkItem;
                parent?.UpdateActualCheckBox();
            }
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage4WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage4WorkItem: RunWizardPage");
            // The state is set only for a data set that has tables, before the smart part that
            // reads it is created.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 0)
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage4Params"] = DataSetVariables;
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage4SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage4SmartPart",
                 this);
        }

    }

}
