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
    /// Wizard page 2: passes its data set to the smart part and forwards radio changes to the
    /// wizard.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage2WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage2WorkItem : RaltevanWorkItemBase
    {
        #region Konstruktor/Destructor

        [InjectionConstructor]
        public BerichtePage2WorkItem()
        {
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                SmartPartPage = null;
            }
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
            Tracer.Information(TraceCategories.Default, "BerichtePage2WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage2WorkItem: RunWizardPage");
            // The state key stays unset for a null or empty data set; the smart part must cope
            // with that.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 0)
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage2Params"] = DataSetVariables;
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage2SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage2SmartPart",
                this);
        }

        #region Actions

        /// <summary>
        /// Main and sub radio changes both make the wizard rebuild its nodes.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteAuswMainRadioChanged")]
        public void OnMainRadioPropertyChanged()
        {
            var parent = Parent as BerichteWizardWorkItem;
            parent?.UpdateNodes();
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteAuswSubRadioChanged")]
        public void OnSubRadioPropertyChanged()
        {
            var parent = Parent as BerichteWizardWorkItem;
            parent?.UpdateNodes();
        }
        #endregion
    }
}
