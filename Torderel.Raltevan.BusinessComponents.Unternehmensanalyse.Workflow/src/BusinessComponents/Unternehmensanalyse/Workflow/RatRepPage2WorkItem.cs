#region Usings
using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
#endregion
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page2
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage2WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage2WorkItem : ZipHelperBaseWorkItem
    {
        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage2WorkItem()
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
        /// Wizard SmartPart Page2
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataTableVariables für das Rating.
        /// </summary>
        public DataTable DataTableVariables { private get; set; }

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
            Tracer.Information(TraceCategories.Default, "RatRepPage2WorkItem: OnTerminated");

            base.OnTerminated();
        }
        #endregion

        #region public functions
        /// <summary>
        /// Seite darf verlassen werden.
        /// Die Teilaktion wird verlassen
        /// </summary>
        public bool Validate()
        {
            int iCount = 0;

            // A null or empty table skips the count, so iCount stays 0 and the "nothing selected"
            // message is shown.
            if (DataTableVariables != null && DataTableVariables.Rows.Count > 0)
            {
                foreach (DataRow row in DataTableVariables.Rows)
                {
                    // 1 == selektiert
                    if ((int)row["Col_Selected"] == 1)
                    {
                        iCount++;

                    }
                }
                // Exactly one selected row is required; for example, two selected rows give iCount
                // 2 and the second message.
                if (iCount == 1)
                {
                    return true;
                }
            }

            // The message is shown directly because this class derives from the zip helper base
            // rather than going through the wizard parent.
            EasyMessageShow(iCount == 0 ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00075" : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00118");
            return false;
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage2WorkItem: RunWizardPage");
            // für den Wizard merken
            if (DataTableVariables != null && DataTableVariables.Columns.Count > 0)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage2Params"] = DataTableVariables;
            }

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage2SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage2SmartPart", this);
        }

        /// <summary>
        /// Temporäre Dateien löschen.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepDeleteTheDocs")]
        public void DocDeleteAction()
        {
            // The value 3 is passed on unchanged to the base helper together with this page's
            // table.
            DoDocDeleteAction(DataTableVariables, 3);
        }

        #endregion
    }
}
