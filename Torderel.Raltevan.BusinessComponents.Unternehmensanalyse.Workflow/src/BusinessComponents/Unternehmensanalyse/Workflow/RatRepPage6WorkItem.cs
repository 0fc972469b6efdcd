#region Usings

using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;

#endregion

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page6
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage6WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage6WorkItem : RaltevanWorkItemBase
    {

        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage6WorkItem()
        {
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!IsDisposed)
                {
                    SmartPartPage = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Wizard SmartPart Page6
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataTableVariables für das Rating.
        /// </summary>
        public DataTable DataTableVariables { get; set; }

        #endregion

        #region private functions

        /// <summary>
        /// Called when the work item is started.(after the smart parts are activated and bound)
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        /// <summary>
        /// The work item is about to be terminated.
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage6WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage6WorkItem: RunWizardPage");
            // für den Wizard merken
            if (DataTableVariables != null && DataTableVariables.Columns.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage6Params"] = DataTableVariables;
            }
            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage6SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage6SmartPart", this);
        }

        #endregion
    }
}
