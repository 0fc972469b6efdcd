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
    /// WorkItem Page1
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage1WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage1WorkItem : RaltevanWorkItemBase
    {
        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage1WorkItem()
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
        /// Wizard SmartPart Page1
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }
        
        /// <summary>
        /// Die DataTableVariables für das Rating.
        /// </summary>
        public DataTable DataTableVariables { get; set; }

        #endregion
                
        #region public functions
        /// <summary>
        /// Seite steht zur Validierung zur Verfügung
        /// Die Teilaktion wird verlassen
        /// </summary>
        public bool Validate()
        {
            string message = "";
            bool bFirstTimeError = false;

            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0 
                && DataTableVariables.Columns.Count > 9)
            {
                DataRow row = DataTableVariables.Rows[0];
                if (row != null)
                {
                    // The status code is read from column 12, yet the guard above only ensures
                    // more than nine columns; a table with 10 to 12 columns would fail here.
                    switch ((int)row[12])
                    {
                        // Code 0 is the only case that leaves the page without a message.
                        case 0:
                            return true;
                        case 1:
                            message = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00069";
                            break;
                        case 2:
                            message = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00070";
                            break;
                        case 3:
                            message = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00119";
                            // Code 3 is the only case that both shows a message and returns true,
                            // so the wizard may still move on after this warning.
                            bFirstTimeError = true;
                            break;
                        default:
                            message = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00120";
                            break;
                    }
                }
            }
            //MessageShow
            var parent = Parent as RatRepWizardWorkItem;
            // With no rows or too few columns the message stays empty, nothing is shown and the
            // method returns false.
            if (parent != null && !string.IsNullOrEmpty(message))
            {
                parent.EasyMessageShow(message);
            }
            return bFirstTimeError;
        }

        /// <summary>
        /// Propertychanged 
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatingreportAuswRadioChanged")]
        public void OnRadioPropertyChanged()
        {
            var parent = Parent as RatRepWizardWorkItem;

            // Changing the radio choice lets the wizard rebuild its node list, because the choice
            // affects which pages follow.
            parent?.UpdateNodes();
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
            Tracer.Information(TraceCategories.Default, "RatRepPage1WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage1WorkItem: RunWizardPage");
            // The table is stored only when it has a schema; otherwise any earlier State value for
            // this page is kept.
            if (DataTableVariables != null && DataTableVariables.Columns.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage1Params"] = DataTableVariables;
            }

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage1SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage1SmartPart", this);
        }
        #endregion
    }
}
