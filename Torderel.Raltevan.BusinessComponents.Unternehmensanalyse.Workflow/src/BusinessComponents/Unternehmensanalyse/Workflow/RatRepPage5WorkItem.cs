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
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse;

#endregion

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page5
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage5WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage5WorkItem : RaltevanWorkItemBase
    {

        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage5WorkItem()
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
                    SmartPartPage= null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Wizard SmartPart Page5
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataTableVariables für das Rating.
        /// </summary>
        public DataTable DataTableVariables { get; set; }


        #endregion

        #region public functions

        /// <summary>
        /// Propertychanged 
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatingreportSendedatenCheckChanged")]
        public void OnCheckBoxDatenvorschauPropertyChanged()
        {
            // Column 19 holds the preview flag; a value of 1 turns the extra wizard node on, and
            // any other value turns it off.
            if (null != Parent && DataTableVariables != null && DataTableVariables.Columns.Count > 19 
                                && DataTableVariables.Rows.Count > 0)
            {
                (Parent as RatRepWizardWorkItem)?.UpdateNode5((int)DataTableVariables.Rows[0][19] == 1);
            }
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
            Tracer.Information(TraceCategories.Default, "RatRepPage5WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            // Unlike the other pages, this page stores the table in State even when it is null.
            Tracer.Information(TraceCategories.Default, "RatRepPage5WorkItem: RunWizardPage");
            //für den Wizard merken
            State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage5Params"] = DataTableVariables;

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage5SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage5SmartPart", this);
        }

        #endregion
    }
}
