using System.Collections.Generic;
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
    /// Wizard page 7: shows the protocol lines passed in by the wizard.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage7WorkItem")]
    [ActionContext("WorkItem")]
    public class BerichtePage7WorkItem : RaltevanWorkItemBase
    {
        #region Konstruktor/Destructor

        [InjectionConstructor]
        public BerichtePage7WorkItem()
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
        public IList<string> ListProtocolVariables { private get; set; }
        #endregion

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage7WorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "BerichtePage7WorkItem: RunWizardPage");
            // An empty list leaves the key unset, so the smart part shows no protocol.
            if (ListProtocolVariables != null && ListProtocolVariables.Count > 0)
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage7Params"] = ListProtocolVariables;
            // SmartPart anlegen
            SmartPartPage = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage7SmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage7SmartPart",
                this);
        }
    }
}
