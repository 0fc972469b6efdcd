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
    /// WorkItem Page3
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage3WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage3WorkItem : RaltevanWorkItemBase
    {
        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage3WorkItem()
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
            // This page keeps no managed references that need releasing, so only the base class
            // cleans up.
            if (disposing)
            {
                if(!IsDisposed)
                {
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Wizard SmartPart Page3
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataSetVariables für das Rating.
        /// </summary>
        public DataSet DataSetVariables { private get; set; }

        #endregion
        
        #region public functions

        /// <summary>
        /// Prüft ob Selektiert ist
        /// </summary>
        public bool Validate()
        {
            // More than three tables are required even though only table 2 is read here.
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 3)
            {
                DataTable table = DataSetVariables.Tables[2];
                if (table != null )
                {
                    if (table.Rows.Count > 0 && table.Columns.Count > 17)
                    {
                        DataRow row = table.Rows[0];
                        if (row != null)
                        {
                            // Columns 16 and 17 must both be zero or greater; a negative value in
                            // either one means no form has been chosen.
                            var value = (int)row[16];
                            if (value >= 0)
                            {
                                value = (int)row[17];
                                if (value >= 0)
                                {
                                    // OK
                                    return true;
                                }
                            }
                        }
                    }
                }
                //es muss ein Bogen ausgewählt werden
            }
            //MessageShow
            var parent = Parent as RatRepWizardWorkItem;

            // Every failure path, whether data is missing or a value is negative, ends with the
            // same message.
            parent?.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071");

            return false;
        }

        /// <summary>
        /// PropertyChanged OnDatenholenEnd
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenRatRep")]
        public void OnDatenHolenEnd()
        {
            var parent = Parent as RatRepWizardWorkItem;
            if (parent != null)
            {
                // The parent is refreshed before State is overwritten, so the view reads the data
                // set only after the data fetch has finished.
                parent.UpdateAfterDatenholen();

                //aktualisieren für den Wizard-Task
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage3Params"] = DataSetVariables;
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
            Tracer.Information(TraceCategories.Default, "RatRepPage3WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage3WorkItem: RunWizardPage");
            // für den Wizard merken
            if (DataSetVariables != null && DataSetVariables.Tables[1].Columns.Count > 0 &&
                DataSetVariables.Tables[2].Columns.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage3Params"] = DataSetVariables;
            }
            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage3SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage3SmartPart", this);
        }

        #endregion
    }
}
