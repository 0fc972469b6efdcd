#region Usings

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse;
using System.Collections.Generic;

#endregion
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page10
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage10WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage10WorkItem : RaltevanWorkItemBase
    {
        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage10WorkItem()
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

            // Only the managed reference to the page view is dropped, and only on the first
            // explicit dispose; the base class still runs on every call.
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
        /// Wizard SmartPart Page10
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Liste der Protokoll-Variablen
        /// </summary>
        public IList<string> ListProtocolVariables { private get; set; }
        #endregion

        #region private functions

        /// <summary>
        /// Called when the work item is started.(after the smart parts are activated and bound)
        /// </summary>
        protected override void OnRunStarted()
        {
            // The base start must run first because it activates and binds the smart parts that
            // the page view relies on.
            base.OnRunStarted();
            RunWizardPage();
        }

        /// <summary>
        /// The work item is about to be terminated.
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage10WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            // The trace entry marks each time the page is shown, which pairs with the trace entry
            // on termination.
            Tracer.Information(TraceCategories.Default, "RatRepPage10WorkItem: RunWizardPage");

            //Liste der Protokoll-Variablen
            if (ListProtocolVariables != null && ListProtocolVariables.Count > 0)
            {
                // The protocol list is published only when it has entries, so an empty or missing
                // list leaves any earlier value in State untouched.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage10Params"] = ListProtocolVariables;
            }

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage10SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage10SmartPart", this);
        }

        #endregion
    }
}
