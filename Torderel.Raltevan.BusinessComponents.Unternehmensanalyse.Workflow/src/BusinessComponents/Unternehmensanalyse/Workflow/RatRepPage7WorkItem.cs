#region Usings

using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

#endregion

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page7
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage7WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage7WorkItem : RaltevanWorkItemBase
    {
        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage7WorkItem()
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
        /// Wizard SmartPart Page7
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataTableVariables für das Rating.
        /// </summary>
        public DataTable DataTableVariables { get; set; }
        #endregion

        #region public functions

        /// <summary>
        /// Seite darf verlassen werden
        /// Die Teilaktion wird verlassen
        /// </summary>
        public bool Validate()
        {
            // Column 20 must be present and greater than zero; zero or a negative value blocks
            // leaving the page.
            if (DataTableVariables != null && DataTableVariables.Columns.Count > 20 
                                           && DataTableVariables.Rows.Count > 0)
            {
                DataRow row = DataTableVariables.Rows[0];
                if (row != null)
                {
                    if ((int)row[20] > 0)
                    {
                        return true;
                    }
                }
            }
            //MessageShow
            var parent = Parent as RatRepWizardWorkItem;

            // The message is shown only when the parent is the rating wizard; otherwise the method
            // still returns false, but silently.
            parent?.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00103");

            return false;
        }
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
            Tracer.Information(TraceCategories.Default, "RatRepPage7WorkItem: OnTerminated");
            base.OnTerminated();
        }


        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage7WorkItem: RunWizardPage");
            // für den Wizard merken
            if (DataTableVariables != null && DataTableVariables.Columns.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage7Params"] = DataTableVariables;
            }

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage7SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage7SmartPart", this);
        }
        #endregion
    }
}
